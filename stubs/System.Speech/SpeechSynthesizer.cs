// Sostituto del motore vocale di Windows (System.Speech.Synthesis), che nessun pacchetto offre fuori da Windows.
// Una sola voce installata, della cultura corrente; il testo "parlato" è scritto come una riga su Console.Out.
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal VoiceInfo(CultureInfo culture)
        {
            Culture = culture;
            Name = "Voce " + culture.Name;
        }

        public string Name { get; private set; }

        public CultureInfo Culture { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    public class SpeechSynthesizer
    {
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            return new ReadOnlyCollection<InstalledVoice>(new[] { new InstalledVoice(new VoiceInfo(CultureInfo.CurrentCulture)) });
        }

        public void SelectVoice(string name)
        {
            foreach (InstalledVoice iv in GetInstalledVoices())
            {
                if (iv.VoiceInfo.Name == name) return;
            }
            throw new ArgumentException("Voce non installata: " + name, "name");
        }

        public void SetOutputToDefaultAudioDevice()
        {
        }

        public void Speak(string textToSpeak)
        {
            Console.Out.WriteLine(textToSpeak);
        }

        public void SpeakAsync(string textToSpeak)
        {
            // This call is synchronous here and returns only after the line is written.
            // System.Speech instead queues the text and returns at once.
            Speak(textToSpeak);
        }

        /// <summary>
        /// Does nothing here, whereas System.Speech cancels queued asynchronous speech.
        /// </summary>
        public void SpeakAsyncCancelAll()
        {
        }
    }
}
