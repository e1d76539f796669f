/*
 * Runs a five-by-five letter puzzle in which the player places A, B and C so that each row and
 * column holds each letter once, guided by edge clues and spoken feedback. The constructor loads
 * three checkbox settings from an ini file next to the executable and starts a timer. The timer's
 * single tick picks an Italian voice, plays or shows the intro and calls newGame. newGame shuffles
 * a solved board and fills the seven-by-seven grid's yellow border with clues, after which
 * ProcessCmdKey routes every key, sending letters to treatChoise and read requests to readCell.
 * Speech goes through queues into playM, a Ctrl press sets stopPlaying to cut spoken lists short,
 * and quitApp saves the settings and ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.IO;
using System.Drawing;

namespace ABbiCci
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Keys of the KEY=value lines in the config file; the constructor reads them and quitApp
        /// writes them.
        /// </summary>
        private const string INI_SILENT = "SILENT";
        private const string INI_SKIPINTRO = "SKIPINTRO";
        private const string INI_REALTIMECHECK = "REALTIMECHECK";

        /// <summary>
        /// Solution for the current game, indexed [row, column]: each cell holds the char code of
        /// 'A', 'B' or 'C', or 0 for a blank. Grid cell (r, j), with r and j in 1..5, maps to
        /// board[r - 1, j - 1].
        /// </summary>
        private int[,] board;
        /// <summary>
        /// Marks inner cells whose content readCell has spoken; every newGame replaces it with a
        /// fresh all-false array.
        /// </summary>
        private bool[,] visited;
        /// <summary>
        /// Seeded from a new Guid's hash rather than the default seed.
        /// </summary>
        private Random rnd = new Random(Guid.NewGuid().GetHashCode());
        private int[] viewCount = new int[5];
        private System.Media.SoundPlayer audio;

        private string AppPath = "";
        private string ConfigFileName = "";

        /// <summary>
        /// clipQueue holds the single phrase given to playM; stClipQueue holds multi-sentence lists
        /// that sayList consumes one sentence at a time.
        /// </summary>
        Queue<string> clipQueue = new Queue<string>();
        Queue<string> stClipQueue = new Queue<string>();
        /// <summary>
        /// stopPlaying is set by a Ctrl press only while isStoppable is true, and is cleared when
        /// playM or sayList finishes.
        /// </summary>
        bool stopPlaying = false;
        volatile bool isStoppable = false;

        SpeechSynthesizer synth = new SpeechSynthesizer();

        /// <summary>
        /// Gate checked in ProcessCmdKey: while false, every key except Ctrl, Ctrl+N and Ctrl+Q is
        /// swallowed.
        /// </summary>
        volatile bool userInputAllowed = false;

        public Form1()
        {
            InitializeComponent();
            // Routing the window close to quitApp means closing the window saves settings and
            // exits the same way as the menu.
            this.Closing += new CancelEventHandler(Window_Closing);
            AppPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            ConfigFileName = AppPath + @"\unoDueTreConfig.ini";
            if (File.Exists(ConfigFileName))
            {
                string[] fl = null;
                // A read failure leaves fl null, which the loop condition below treats as a file
                // with no lines.
                try
                {
                    fl = File.ReadAllLines(ConfigFileName, System.Text.Encoding.UTF8);
                }
                catch
                {

                }
                for (int i = 0; fl != null && i < fl.Length; i++)
                {
                    string rec = fl[i];
                    // Only lines that split into exactly two parts are used, e.g. "SILENT=True";
                    // lines with no '=' or more than one are skipped, and unknown keys fall
                    // through the switch.
                    string[] parts = rec.Split('=');
                    if (parts.Length == 2)
                    {
                        switch (parts[0])
                        {
                            case INI_SILENT:
                                // Boolean.Parse accepts "True" or "False" in any case, matching
                                // what quitApp writes; an unparsable value keeps the designer
                                // default.
                                try
                                {
                                    silentCB.Checked = Boolean.Parse(parts[1]);
                                }
                                catch
                                {

                                }
                                break;
                            case INI_SKIPINTRO:
                                try
                                {
                                    skipIntroCB.Checked = Boolean.Parse(parts[1]);
                                }
                                catch
                                {

                                }
                                break;
                            case INI_REALTIMECHECK:
                                try
                                {
                                    RealTimecheckCB.Checked = Boolean.Parse(parts[1]);
                                }
                                catch
                                {

                                }
                                break;
                        }
                    }
                }
            }
            // Startup work runs in the timer's tick, which the message loop handles after the
            // constructor has returned.
            startTimer.Enabled = true;
            startTimer.Start();
        }

        private void newGame()
        {
            // Starting solution in which each row and column holds 'A', 'B' and 'C' once plus two
            // blanks. The swaps below move whole rows and then whole columns, which keeps this
            // property, so every shuffled board is still valid.
            board = new int[5, 5] { { 'A', 0, 'B', 0, 'C' }, { 0, 'A', 'C', 'B', 0 }, { 'B', 'C', 0, 0, 'A' }, { 0, 0, 'A', 'C', 'B' }, { 'C', 'B', 0, 'A', 0 } };
            visited = new bool[5, 5];
            int r, c, apoR, k;
            //swap rows
            for (r = 0; r < 4; r++)
            {
                for (c = 1; c < 5; c++)
                {
                    // Each of the four passes for row r swaps it with a random row chosen from
                    // c..4, because Next's upper bound is exclusive. When the chosen row is r
                    // itself, the swap changes nothing.
                    apoR = rnd.Next(c, 5);
                    for (k = 0; k < 5; k++)
                    {
                        int n;
                        n = board[apoR, k];
                        board[apoR, k] = board[r, k];
                        board[r, k] = n;
                    }
                }

            }
            int apoC;
            //swap columns
            for (r = 0; r < 4; r++)
            {
                for (c = 1; c < 5; c++)
                {
                    // Same scheme for columns: whole columns move, so each row keeps its letters
                    // and only their order changes.
                    apoC = rnd.Next(c, 5);
                    for (k = 0; k < 5; k++)
                    {
                        int n;
                        n = board[k, apoC];
                        board[k, apoC] = board[k, r];
                        board[k, r] = n;
                    }
                }

            }
            dataGridView1.Rows.Clear();
            // Seven rows by seven columns. Rows 0 and 6 hold the north and south clues, columns 0
            // and 6 hold the west and east clues, and rows and columns 1..5 are the playable
            // cells; the four corners stay empty.
            dataGridView1.RowCount = 7;
            bool found;
            int j = 0;
            //find view north
            for (c = 0; c < 5; c++)
            {
                found = false;
                // Finds the first non-blank cell from the top. The j - 1 is undone by the loop's
                // j++, so j leaves the loop on the letter. E.g. with blanks in rows 0 and 1 and
                // 'C' in row 2: at j = 2 the letter is found, j becomes 1, j++ brings it back to 2
                // and the loop ends. Every column holds three letters, so a match is always found.
                for (j = 0; j < 5 && !found; j++)
                {
                    if (board[j, c] > 0)
                    {
                        found = true;
                        j = j - 1;
                    }
                }
                // Cell values are stored as char; treatChoise later unboxes them with a char cast.
                dataGridView1.Rows[0].Cells[c + 1].Value = System.Convert.ToChar(board[j, c]);
                dataGridView1.Rows[0].Cells[c + 1].Style.BackColor = Color.LightGoldenrodYellow;
            }
            //find view south
            for (c = 0; c < 5; c++)
            {
                found = false;
                // Mirror of the north scan, starting from the bottom: the j + 1 is undone by j--,
                // leaving j on the lowest letter.
                for (j = 4; j > -1 && !found; j--)
                {
                    if (board[j, c] > 0)
                    {
                        found = true;
                        j = j + 1;
                    }
                }
                dataGridView1.Rows[6].Cells[c + 1].Value = System.Convert.ToChar(board[j, c]);
                dataGridView1.Rows[6].Cells[c + 1].Style.BackColor = Color.LightGoldenrodYellow;
            }
            //find view west
            for (r = 0; r < 5; r++)
            {
                found = false;
                // West clue for each row, using the same scan as north but along the row.
                for (j = 0; j < 5 && !found; j++)
                {
                    if (board[r, j] > 0)
                    {
                        found = true;
                        j = j - 1;
                    }
                }
                dataGridView1.Rows[r + 1].Cells[0].Value = System.Convert.ToChar(board[r, j]);
                dataGridView1.Rows[r + 1].Cells[0].Style.BackColor = Color.LightGoldenrodYellow;
            }
            //find view east
            for (r = 0; r < 5; r++)
            {
                found = false;
                // East clue, using the same scan as south but along the row from the right.
                for (j = 4; j > -1 && !found; j--)
                {
                    if (board[r, j] > 0)
                    {
                        found = true;
                        j = j + 1;
                    }
                }
                dataGridView1.Rows[r + 1].Cells[6].Value = System.Convert.ToChar(board[r, j]);
                dataGridView1.Rows[r + 1].Cells[6].Style.BackColor = Color.LightGoldenrodYellow;
            }
            // The cursor starts on the top-left playable cell, so arrow moves stay within 1..5.
            dataGridView1.CurrentCell = dataGridView1.Rows[1].Cells[1];
            loadAndPlayClip("Inizio gioco");
            System.Windows.Forms.SendKeys.Flush();
            // Input stays blocked until the board and clues are set and the start phrase has been
            // spoken.
            allowUserInput(true);
        }

        private void treatChoise(char keyChar)
        {
            // Input is blocked while the letter is spoken and checked, so ProcessCmdKey swallows
            // keys pressed meanwhile.
            allowUserInput(false);
            int r = dataGridView1.CurrentCell.RowIndex;
            int j = dataGridView1.CurrentCell.ColumnIndex;
            // The background color is saved because assigning a new Style below replaces the whole
            // cell style.
            Color cl = dataGridView1.Rows[r].Cells[j].Style.BackColor;
            dataGridView1.Rows[r].Cells[j].Value = keyChar;
            System.Windows.Forms.Application.DoEvents();
            loadAndPlayClip("Immesso " + keyChar.ToString());
            if (RealTimecheckCB.Checked)
            {
                // Grid (r, j) maps to board[r - 1, j - 1]. The int code is compared with the char,
                // so a letter typed where the solution has a blank (0) is always marked wrong.
                if (board[r - 1, j - 1] == keyChar)
                {
                    dataGridView1.Rows[r].Cells[j].Style = new DataGridViewCellStyle { ForeColor = Color.Green, BackColor = cl };
                    System.Windows.Forms.Application.DoEvents();
                    if (silentCB.Checked)
                    {
                        playSound("OK", 280);
                    }
                    else
                    {
                        loadAndPlayClip(" corretto");
                    }
                }
                else
                {
                    dataGridView1.Rows[r].Cells[j].Style = new DataGridViewCellStyle { ForeColor = Color.Red, BackColor = cl };
                    System.Windows.Forms.Application.DoEvents();
                    if (silentCB.Checked)
                    {
                        showError();
                    }
                    else
                    {
                        loadAndPlayClip(" sbagliato");
                    }
                }
            }
            // Counts the filled inner cells and checks each against the solution. The count
            // reaches 15 when as many cells are filled as the solution has letters (three per row
            // over five rows), though a filled blank also counts.
            bool result = true;
            int count = 0;
            for (int i = 0; i < 5; i++)
            {
                for (int k = 0; k < 5; k++)
                {
                    if (dataGridView1.Rows[i + 1].Cells[k + 1].Value != null)
                    {
                        count += 1;
                        if (board[i, k] != (char)dataGridView1.Rows[i + 1].Cells[k + 1].Value) result = false;
                    }
                }
            }
            // A grid is judged only when 15 cells are filled. On success the method returns with
            // input still blocked, so play goes on only through Ctrl+N, the menu or Ctrl+Q.
            if (count == 15)
            {
                if (result)
                {
                    if (!silentCB.Checked) playSound("goodresult", 1800);
                    else
                    {
                        loadAndPlayClip("Completato con successo");
                        MessageBox.Show("Completato con successo", "Completato", MessageBoxButtons.OK);
                    }
                    return;
                }
                else
                {
                    if (!silentCB.Checked) playSound("failure", 550);
                    else
                    {
                        loadAndPlayClip("Mi dispiace, ci sono errori");
                        MessageBox.Show("Mi dispiace, ci sono errori", "Errori", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

            }
            // Reached after a partial fill or after a judged grid with errors, so play continues.
            allowUserInput(true);

        }

        private void readCell(int i, int j)
        {
            // Short form that speaks only the cell's value.
            readCell(i, j, false, false);
        }

        private void readCell(int i, int j, bool readPosition, bool readCoordinates)
        {
            // In silent mode nothing is queued and visited is left unchanged.
            if (silentCB.Checked) return;
            isStoppable = true;
            stClipQueue.Clear();
            if (readPosition)
            {
                // i and j are grid indexes 1..5, so they are spoken as the player sees them.
                stClipQueue.Enqueue("riga " + i.ToString());
                stClipQueue.Enqueue("colonna " + j.ToString());
            }
            if (dataGridView1.Rows[i].Cells[j].Value != null)
            {
                stClipQueue.Enqueue("valore " + dataGridView1.Rows[i].Cells[j].Value.ToString());
            }
            if (readCoordinates)
            {
                // The clue cells lie in the current column (rows 0 and 6) or the current row
                // (columns 0 and 6); newGame fills them for every inner row and column.
                stClipQueue.Enqueue("Nord: " + dataGridView1.Rows[0].Cells[j].Value.ToString());
                stClipQueue.Enqueue("Sud: " + dataGridView1.Rows[6].Cells[j].Value.ToString());
                stClipQueue.Enqueue("Ovest: " + dataGridView1.Rows[i].Cells[0].Value.ToString());
                stClipQueue.Enqueue("Est: " + dataGridView1.Rows[i].Cells[6].Value.ToString());
            }
            // Speaks the list and blocks until it ends or is cut short with Ctrl.
            sayList(true);
            // Converts the grid position back to board indexes.
            visited[i - 1, j - 1] = true;
        }

        private void startTimer_Tick(object sender, EventArgs e)
        {
            // The tick runs once: the timer is stopped and disposed before any slow speech work.
            startTimer.Stop();
            startTimer.Dispose();
            string voice = "";
            try
            {
                // Keeps the name of the last installed voice whose culture is it-IT.
                foreach (InstalledVoice iv in synth.GetInstalledVoices())
                {
                    VoiceInfo info = iv.VoiceInfo;
                    Console.WriteLine(info.Name);
                    Console.WriteLine(info.Culture.Name);
                    if (info.Culture.Name == "it-IT")
                    {
                        voice = info.Name;
                    }
                }
            }
            catch
            {
                // With no usable Italian voice the game is forced silent and the checkbox is
                // disabled, which also makes Ctrl+S do nothing.
                playSound("italianSynthNeeded", 6800);
                silentCB.Checked = true;
                silentCB.Enabled = false;
            }
            if (voice == "")
            {
                playSound("italianSynthNeeded", 6800);
                silentCB.Checked = true;
                silentCB.Enabled = false;
            }
            try
            {
                // Failures here are swallowed; in silent mode playM attempts no speech anyway.
                synth.SelectVoice(voice);
                synth.SetOutputToDefaultAudioDevice();
            }
            catch
            {

            }
            if (!skipIntroCB.Checked)
            {
                if (!silentCB.Checked)
                {
                    isStoppable = true;
                    stClipQueue.Clear();
                    stClipQueue.Enqueue("Gioco dell' ABC");
                    stClipQueue.Enqueue("E' possibile interrompere questa intro premendo Control");
                    stClipQueue.Enqueue("Lo schema di gioco e' composto da 5 righe e 5 colonne, ed è inizialmente vuoto");
                    stClipQueue.Enqueue("Bisogna completare lo schema inserendo le lettere A, Bi e Ci, in maniera tale che ciascuna riga e ciascuna colonna le contenga una sola volta tutte e tre.");
                    stClipQueue.Enqueue("Nella riga superiore (nord), inferiore (sud), sinistra (ovest), e destra (est), nelle caselle marcate in giallo, è riportata la lettera che è più vicino al bordo da quel punto di vista.");
                    stClipQueue.Enqueue("Si può giocare in modalità per vedenti (uso di mouse e modalità silenziata) o non vedenti (da tastiera e modalità non silenziata)");
                    stClipQueue.Enqueue("Control ACCA per help");
                    sayList(true);
                }
                else
                {
                    // In silent mode the intro is a dialog; answering No turns on skip-intro,
                    // which quitApp saves for later runs.
                    messageForm mess = new messageForm(messageForm.INTRO);
                    DialogResult res = mess.ShowDialog();
                    skipIntroCB.Checked = (res == DialogResult.No);
                }
            }
            // The game starts after the intro in both modes.
            newGame();
            System.Windows.Forms.Application.DoEvents();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Ctrl pressed alone arrives as ControlKey with the Control modifier, and it stops
            // speech only while a stoppable list plays. Every branch returns true to mark the key
            // as handled, so the grid never runs its own navigation or editing.
            if (keyData == (Keys.ControlKey | Keys.Control))
            {
                if (isStoppable) stopPlaying = true;
                return true;
            }
            // Ctrl+N, like Ctrl and Ctrl+Q, is checked before the input gate, so it works while
            // speech or a finished game has input blocked. It cancels queued speech, clears both
            // flags and starts a new board.
            if (keyData == (Keys.N | Keys.Control))
            {
                isStoppable = true;
                stopPlaying = true;
                System.Windows.Forms.Application.DoEvents();
                try
                {
                    synth.SpeakAsyncCancelAll();
                }
                catch { }
                System.Windows.Forms.Application.DoEvents();
                isStoppable = false;
                stopPlaying = false;
                System.Windows.Forms.SendKeys.Flush();
                loadAndPlayClip("Nuovo gioco");
                newGame();
                return true;
            }
            if (keyData == (Keys.Q | Keys.Control))
            {
                quitApp();
                return true;
            }
            // Any other key is dropped while input is blocked; Flush pumps pending messages so
            // keystrokes already queued are handled and dropped now.
            if (!userInputAllowed)
            {
                System.Windows.Forms.SendKeys.Flush();
                return true;
            }
            if (keyData == (Keys.S | Keys.Control))
            {
                // When silentCB is disabled this shortcut is ignored. The phrase is spoken after
                // silence ends and before silence begins, because playM stays quiet while silentCB
                // is checked.
                if (silentCB.Enabled)
                {
                    if (silentCB.Checked)
                    {

                        silentCB.Checked = false;
                        loadAndPlayClip("Modalità silenziosa disattivata");

                    }
                    else
                    {
                        loadAndPlayClip("Modalità silenziosa attivata");
                        silentCB.Checked = true;
                    }
                }
                return true;
            }
            if (keyData == (Keys.K | Keys.Control))
            {
                skipIntroCB.Checked = !skipIntroCB.Checked;
                if (skipIntroCB.Checked)
                {
                    loadAndPlayClip("Intro disattivata");
                }
                else
                {
                    loadAndPlayClip("Intro attivata");
                }

                return true;
            }
            if (keyData == (Keys.V | Keys.Control))
            {
                viewVersion();
                return true;
            }
            if (keyData == (Keys.T | Keys.Control))
            {
                RealTimecheckCB.Checked = !RealTimecheckCB.Checked;
                if (RealTimecheckCB.Checked)
                {
                    loadAndPlayClip("Riscontro in tempo reale attivato");
                }
                else
                {
                    loadAndPlayClip("Riscontro in tempo reale disattivato");
                }
                return true;
            }
            // Position on the 7x7 grid; the inner cells are 1..5.
            int r = dataGridView1.CurrentCell.RowIndex;
            int j = dataGridView1.CurrentCell.ColumnIndex;
            // una casella gialla del bordo, scelta col mouse, ha un indizio: non si legge né si cambia
            bool onBorder = r == 0 || r == 6 || j == 0 || j == 6;
            if (keyData == (Keys.R | Keys.Control) && !onBorder)
            {
                readCell(r, j, false, true);
                return true;
            }

            if (keyData == (Keys.P | Keys.Control) && !onBorder)
            {
                readCell(r, j, true, false);
                return true;
            }
            // Arrow keys move only within 1..5, and a move off the playable area plays the error
            // sound. E.g. Left at j = 1 gives the error, while Left at j = 3 moves to j = 2.
            if (keyData == (Keys.Left))
            {
                if (j <= 1) showError();
                else
                {
                    j -= 1;
                    dataGridView1.CurrentCell = dataGridView1.Rows[r].Cells[j];
                }
                return true;
            }
            if (keyData == (Keys.Right))
            {
                if (j >= 5) showError();
                else
                {
                    j += 1;
                    dataGridView1.CurrentCell = dataGridView1.Rows[r].Cells[j];
                }
                return true;
            }
            if (keyData == (Keys.Up))
            {
                if (r <= 1) showError();
                else
                {
                    r -= 1;
                    dataGridView1.CurrentCell = dataGridView1.Rows[r].Cells[j];
                }
                return true;
            }
            if (keyData == (Keys.Down))
            {
                if (r >= 5) showError();
                else
                {
                    r += 1;
                    dataGridView1.CurrentCell = dataGridView1.Rows[r].Cells[j];
                }
                return true;
            }
            // Clearing removes the value but keeps any red or green style set by real-time
            // checking.
            if ((keyData == Keys.Cancel || keyData == Keys.Back || keyData == Keys.Delete || keyData == Keys.Clear) && !onBorder)
            {
                dataGridView1.Rows[r].Cells[j].Value = null;
                loadAndPlayClip("Cancellato");
                return true;
            }
            // Keys.A..Keys.C equal the codes of 'A'..'C', so the cast yields the letter. A
            // modifier sets high bits that make keyData larger, so Shift or Ctrl plus a letter is
            // not taken as input.
            if (keyData >= Keys.A && keyData <= Keys.C && !onBorder)
            {
                treatChoise((char)keyData);
                return true;
            }
            // Ctrl+H is reached only while input is allowed.
            if (keyData == (Keys.H | Keys.Control))
            {
                myHelp();
                return true;
            }
            // Keys that match no branch are swallowed too.
            return true;
        }

        /// <summary>
        /// Menu clicks are not keystrokes, so they bypass the input gate in ProcessCmdKey.
        /// </summary>
        private void nuovoGiocoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadAndPlayClip("Nuovo gioco");
            newGame();
        }

        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            quitApp();
        }

        private void versioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            visualVersion();
        }

        private void istruzioniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            visualHelp();
        }

        private void viewVersion()
        {
            // In silent mode the version dialog is shown; otherwise the credit and version are
            // spoken.
            if (silentCB.Checked)
            {
                visualVersion();
            }
            else
            {
                string versionTesto = this.Text + " di Mario Bianchi e Paolo Verdi. versione ";
                Version version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                // Major and minor are joined with the spoken word "punto", e.g. version 1.2 is
                // read as "1punto2".
                versionTesto += version.Major.ToString() + "punto";
                versionTesto += version.Minor.ToString();
                loadAndPlayClip(versionTesto);
            }
        }

        private void visualVersion()
        {
            versionForm vrsn = new versionForm();
            vrsn.ShowDialog();
        }

        private void myHelp()
        {
            // In silent mode the help dialog is shown; otherwise the shortcuts are spoken as a
            // stoppable list.
            if (silentCB.Checked)
            {
                visualHelp();
            }
            else
            {
                isStoppable = true;
                stClipQueue.Clear();
                stClipQueue.Enqueue("Premi Control per interrompere help");
                stClipQueue.Enqueue("Frecce per muoversi nello schema");
                stClipQueue.Enqueue("Premi tasti da A a C per immettere valore");
                stClipQueue.Enqueue("Premi tasto Canc per cancellare valore");
                stClipQueue.Enqueue("Control erre per leggere le lettere più vicine al bordo da nord, sud, ovest, est per quella posizione.");
                stClipQueue.Enqueue("Premere Control per interrompere");
                stClipQueue.Enqueue("Control Ti per attivare o disattivare riscontro in tempo reale");
                stClipQueue.Enqueue("Control ESSE per attivare o disattivare modalità silenziosa");
                stClipQueue.Enqueue("Control CAPPA per attivare o disattivare intro");
                stClipQueue.Enqueue("Control ENNE per nuovo gioco");
                stClipQueue.Enqueue("Control Ku per uscire dal gioco");
                stClipQueue.Enqueue("Control VI per la versione");
                sayList(true);
            }
        }

        private void visualHelp()
        {
            messageForm mf = new messageForm(messageForm.HELP);
            mf.ShowDialog();
        }

        private void showError()
        {
            // Blocks the UI thread for 775 ms while the error sound plays.
            playSound("error", 775);
        }

        private void allowUserInput(bool allowed)
        {
            // Sets the gate that ProcessCmdKey reads, then pumps pending messages so keys already
            // queued are handled under the new setting.
            userInputAllowed = allowed;
            System.Windows.Forms.SendKeys.Flush();
            System.Windows.Forms.Application.DoEvents();
        }

        private void playSound(string audioType, int duration)
        {
            System.Windows.Forms.Application.DoEvents();
            // Loads the named wave stream from the resources. Play returns at once, so sleeping
            // for duration milliseconds holds the UI thread until the clip should be over.
            this.audio = new System.Media.SoundPlayer((Stream)ABbiCci.Properties.Resources.ResourceManager.GetObject(audioType));
            this.audio.Play();
            System.Threading.Thread.Sleep(duration);
        }

        private void loadAndPlayClip(string resource)
        {
            // Speaks one phrase synchronously, replacing anything left in clipQueue.
            loadAndPlayClip(resource, true);
        }

        private void loadAndPlayClip(string resource, bool sync)
        {
            clipQueue.Clear();
            clipQueue.Enqueue(resource);
            playM(clipQueue, sync);
        }

        private void playM(Queue<string> clipList)
        {
            playM(clipQueue, true);
        }
        private void playM(Queue<string> clipQueue, bool sync)
        {
            // Nothing is spoken in silent mode or while a stop is pending; the queue is just
            // emptied.
            if (stopPlaying || silentCB.Checked)
            {
                clipQueue.Clear();
            }
            else
            {
                // Each phrase is queued with SpeakAsync, and DoEvents between phrases lets a Ctrl
                // press clear the rest when isStoppable is set.
                while (true)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (isStoppable && stopPlaying) clipQueue.Clear();
                    if (clipQueue.Count > 0)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        synth.SpeakAsync(clipQueue.Peek());
                        clipQueue.Dequeue();
                    }
                    else break;
                }
                // A synchronous Speak of an empty string waits behind the queued async prompts, so
                // a sync call returns only after all of them have been spoken.
                if (sync) synth.Speak("");
                clipQueue.Clear();
                // Clears any stop request once speaking is done.
                stopPlaying = false;
            }
        }

        private void sayList(bool canBeStopped)
        {
            // canBeStopped makes Ctrl effective and blocks other input until the list ends.
            isStoppable = canBeStopped;
            if (canBeStopped) userInputAllowed = false;
            while (true)
            {
                System.Windows.Forms.Application.DoEvents();
                // A Ctrl press during a sentence is handled by a DoEvents after it, so that
                // sentence finishes and the remaining ones are dropped with a beep.
                if (stopPlaying && canBeStopped)
                {
                    System.Media.SystemSounds.Beep.Play();
                    stClipQueue.Clear();
                    break;
                }
                if (stClipQueue.Count > 0)
                {
                    System.Windows.Forms.Application.DoEvents();
                    // Each sentence is spoken synchronously before the next stop check.
                    loadAndPlayClip(stClipQueue.Peek());
                    stClipQueue.Dequeue();
                }
                else break;
                System.Windows.Forms.Application.DoEvents();
            }
            // Resetting the flags means a later Ctrl press does nothing until another stoppable
            // list starts.
            isStoppable = false;
            stopPlaying = false;
            if(canBeStopped) userInputAllowed = true;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            quitApp();
        }

        void quitApp()
        {
            try
            {
                // Pending speech is cancelled and stopPlaying cleared so that the exit phrase is
                // heard.
                synth.SpeakAsyncCancelAll();
            }
            catch { }
            stopPlaying = false;
            loadAndPlayClip("Esci dal gioco");
            try
            {
                // Writes all three settings as KEY=True or KEY=False, overwriting the file; a
                // failed write is ignored.
                using (StreamWriter writer = new StreamWriter(ConfigFileName))
                {
                    writer.WriteLine(INI_SILENT + "=" + silentCB.Checked.ToString());
                    writer.WriteLine(INI_SKIPINTRO + "=" + skipIntroCB.Checked.ToString());
                    writer.WriteLine(INI_REALTIMECHECK + "=" + RealTimecheckCB.Checked.ToString());
                }
            }
            catch
            {

            }
            // Ends the process with exit code 0 after the settings have been written.
            Environment.Exit(0);
        }

    }
}
