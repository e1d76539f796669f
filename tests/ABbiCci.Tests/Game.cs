/*
 * Test harness that runs the real Form1 inside the test process and reaches its private fields and
 * key handler by reflection. Each Game sets the culture and the settings file before the form is
 * built, and it routes Console.Out into a Speech writer so spoken text can be read back. Start
 * pumps the message loop until a board exists and input is open. A timer answers each modal dialog
 * with Reply and records its type and title. Only the newest Game answers, because a static field
 * marks it and older timers stop. Sound names the last played clip by matching its WAV length
 * against the resources.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ABbiCci.Tests
{
    /// <summary>
    /// Avvia Form1 come Program e la guida come il giocatore: i tasti passano da ProcessCmdKey,
    /// il parlato è quanto il motore vocale scrive su Console.Out, le finestre modali ricevono Reply.
    /// </summary>
    sealed class Game
    {
        /// <summary>
        /// Form1's fields and ProcessCmdKey are private instance members, so every lookup needs
        /// these flags.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The settings file sits beside the running executable. Each Game rewrites or deletes it
        /// before Form1 starts, so settings do not carry over between tests.
        /// </summary>
        public static readonly string ConfigFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\unoDueTreConfig.ini";

        /// <summary>
        /// Marks the newest started Game; timers of earlier Games see the change and stop.
        /// </summary>
        static Game current;
        public readonly Speech Voice = new Speech();
        public readonly List<string> Dialogs = new List<string>();
        public DialogResult Reply;
        public Form1 Form;

        public Game(string culture = "it-IT", string config = null, DialogResult reply = DialogResult.OK)
        {
            // The culture is set before Form1 is built. The stub voice takes its culture from the
            // current culture, so "en-US" leaves no Italian voice.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Console.SetOut(Voice);
            // A null config means no file at all, so Form1 starts from its defaults.
            if (config == null) File.Delete(ConfigFile);
            else File.WriteAllText(ConfigFile, config);
            Reply = reply;
        }

        public Game Start()
        {
            // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's own
            // message loop. That lets it close dialogs that would otherwise block Start or Key.
            var answer = new System.Windows.Forms.Timer { Interval = 50 };
            current = this;
            answer.Tick += (s, e) =>
            {
                if (current != this) answer.Stop();
                // The list is copied first because closing a dialog changes OpenForms while it is
                // being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // DialogResult None selects dialogs not yet answered, so each dialog is
                    // recorded once.
                    if (current == this && f.Modal && f.Visible && f.DialogResult == DialogResult.None)
                    {
                        Dialogs.Add(f.GetType().Name + ":" + f.Text);
                        // Setting DialogResult on a modal form closes it, and ShowDialog returns
                        // this value.
                        f.DialogResult = Reply;
                    }
                }
            };
            answer.Start();
            Form = new Form1();
            Form.Show();
            // Waits out Form1's startup, including intro speech and dialogs, before any test step
            // runs.
            Pump(() => Board != null && InputAllowed);
            return this;
        }

        public void Pump(Func<bool> until)
        {
            // Gives up after at most 1000 rounds of 10 ms plus event handling, about ten seconds;
            // the assertion below then fails.
            for (int i = 0; i < 1000 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(until());
        }

        T Get<T>(string field) { return (T)typeof(Form1).GetField(field, Any).GetValue(Form); }

        public int[,] Board { get { return Get<int[,]>("board"); } }
        public DataGridView Grid { get { return Get<DataGridView>("dataGridView1"); } }
        public bool InputAllowed { get { return Get<bool>("userInputAllowed"); } }
        public CheckBox Silent { get { return Get<CheckBox>("silentCB"); } }
        public CheckBox SkipIntro { get { return Get<CheckBox>("skipIntroCB"); } }
        public CheckBox RealTime { get { return Get<CheckBox>("RealTimecheckCB"); } }

        public void Key(Keys keys)
        {
            // Calls the override directly with an empty Message, so only keyData carries the key.
            typeof(Form1).GetMethod("ProcessCmdKey", Any).Invoke(Form, new object[] { new Message(), keys });
        }

        public void Menu(string item)
        {
            Get<ToolStripMenuItem>(item).PerformClick();
        }

        /// <summary>Immette una lettera nella casella (r, c) dello schema 5×5.</summary>
        public void Put(int r, int c, char letter)
        {
            // Grid rows and columns 0 and 6 hold clues, so board cell (r, c) is grid cell (r+1,
            // c+1); for example, (0, 0) is grid (1, 1).
            Grid.CurrentCell = Grid.Rows[r + 1].Cells[c + 1];
            // The letters A to C cast to Keys give the matching key codes 65 to 67.
            Key((Keys)letter);
        }

        /// <summary>Quanto è stato detto dall'ultima chiamata.</summary>
        public string Said()
        {
            string said = Voice.ToString();
            // Clearing the builder means the next call returns only speech produced after this
            // one.
            Voice.GetStringBuilder().Clear();
            return said;
        }

        /// <summary>Il suono suonato dall'ultima chiamata, riconosciuto dalla lunghezza del suo WAV.</summary>
        public string Sound()
        {
            FieldInfo audio = typeof(Form1).GetField("audio", Any);
            var player = (SoundPlayer)audio.GetValue(Form);
            // The field is reset so that the next call reports only a sound played later.
            audio.SetValue(Form, null);
            if (player == null) return null;
            var resources = (System.Resources.ResourceManager)typeof(Form1).Assembly.GetType("ABbiCci.Properties.Resources")
                .GetProperty("ResourceManager", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            foreach (string name in new[] { "OK", "error", "goodresult", "failure", "italianSynthNeeded" })
            {
                // Only stream lengths are compared, and the first resource of equal length wins.
                if (((Stream)resources.GetObject(name)).Length == player.Stream.Length) return name;
            }
            // Returns "?" for a sound whose length matches none of the five resources.
            return "?";
        }
    }

    /// <summary>Raccoglie il parlato; OnPause scatta alla prima pausa (la riga vuota di Speak("")).</summary>
    sealed class Speech : StringWriter
    {
        public Action OnPause;

        public override void WriteLine(string value)
        {
            base.WriteLine(value);
            // Only an empty line triggers the handler. It is cleared before it runs, so it fires
            // once even if it causes more speech.
            Action pause = value == "" ? OnPause : null;
            if (pause == null) return;
            OnPause = null;
            pause();
        }
    }
}
