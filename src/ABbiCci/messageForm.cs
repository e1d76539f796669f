/*
 * Builds one modal message box for two uses, chosen by the integer given to the constructor. The
 * first use is the game introduction, which ends by asking whether to show it at the next start
 * and is answered Yes or No. The second is the key help, answered with OK. The designer gives each
 * of the three buttons its own DialogResult, so closing the box with a button yields Yes, No or OK
 * as its result.
 */
using System;
using System.Windows.Forms;

namespace ABbiCci
{
    public partial class messageForm : Form
    {
        public const int INTRO = 0;
        public const int HELP = 1;

        /// <summary>
        /// Any value other than INTRO gives the help text, not only HELP.
        /// </summary>
        public messageForm(int type)
        {
            InitializeComponent();
            if (type == INTRO)
            {
                this.Text = "Intro";
                messageLabel.Text = "Gioco dell'ABC.\r\n\r\n" +
                    "Lo schema di gioco è composto da 5 righe e 5 colonne, ed è inizialmente vuoto.\r\n" +
                    "Bisogna completare lo schema inserendo le lettere A, B e C, in maniera tale che ciascuna riga e ciascuna colonna le contenga una sola volta tutte e tre.\r\n" +
                    "Nella riga superiore (nord), inferiore (sud), sinistra (ovest), e destra (est), nelle caselle marcate in giallo, è riportata la lettera che è più vicino al bordo da quel punto di vista.\r\n" +
                    "Si può giocare in modalità per vedenti (uso di mouse e modalità silenziata) o non vedenti (da tastiera e modalità non silenziata).\r\n" +
                    "Control+H per help.\r\n\r\n" +
                    "Visualizzare questa intro al prossimo avvio?";
                // OK is added above No at the same spot, so it must be hidden here or it would
                // cover No. Enter then answers Yes, so showing the intro again is the default.
                okButton.Visible = false;
                this.AcceptButton = yesButton;
            }
            else
            {
                this.Text = "Aiuto";
                messageLabel.Text = "Frecce per muoversi nello schema.\r\n" +
                    "Tasti da A a C per immettere valore.\r\n" +
                    "Canc per cancellare valore.\r\n" +
                    "Control+R per leggere le lettere più vicine al bordo da nord, sud, ovest, est per quella posizione.\r\n" +
                    "Control+P per leggere riga, colonna e valore.\r\n" +
                    "Control per interrompere.\r\n" +
                    "Control+T per attivare o disattivare riscontro in tempo reale.\r\n" +
                    "Control+S per attivare o disattivare modalità silenziosa.\r\n" +
                    "Control+K per attivare o disattivare intro.\r\n" +
                    "Control+N per nuovo gioco.\r\n" +
                    "Control+Q per uscire dal gioco.\r\n" +
                    "Control+V per la versione.";
                // Both are hidden so that only OK remains, in the place No would take.
                yesButton.Visible = false;
                noButton.Visible = false;
                this.AcceptButton = okButton;
            }
        }
    }
}
