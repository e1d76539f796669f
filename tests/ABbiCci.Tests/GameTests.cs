/*
 * xUnit end-to-end tests that play Form1 through the Game harness. They cover settings loading,
 * the intro and the fallback when no Italian voice exists, board generation and clues, cursor
 * movement, entering and checking letters, the end of a game, spoken commands and dialogs. All but
 * the last test run in-process. The last one starts the built program under mono, sends real
 * keystrokes with xdotool and reads what it says from its standard output.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ABbiCci.Tests
{
    public class GameTests
    {
        [Fact]
        public void StartReadsTheSettingsIntoTheCheckBoxes()
        {
            // Settings are KEY=Value lines. With the intro skipped, no dialog may open at start.
            var g = new Game(config: "SILENT=True\nSKIPINTRO=True\nREALTIMECHECK=False\n").Start();
            Assert.True(g.Silent.Checked);
            Assert.True(g.SkipIntro.Checked);
            Assert.False(g.RealTime.Checked);
            Assert.Empty(g.Dialogs);
        }

        [Fact]
        public void WithoutAnItalianVoiceTheGameGoesSilentAndItsIntroDialogCanTickSkipIntro()
        {
            // The en-US culture gives the stub a non-Italian voice, and the intro question "show
            // again?" is answered No.
            var g = new Game("en-US", reply: DialogResult.No).Start();
            Assert.Equal("italianSynthNeeded", g.Sound());
            Assert.True(g.Silent.Checked);
            // Without an Italian voice, silent mode is forced on and its checkbox is locked.
            Assert.False(g.Silent.Enabled);
            Assert.Equal(new[] { "messageForm:Intro" }, g.Dialogs);
            // Answering No to the intro's question ticks SkipIntro.
            Assert.True(g.SkipIntro.Checked);
            Assert.DoesNotContain("Inizio gioco", g.Said());
            // Ctrl+S must not turn silence off while no Italian voice exists.
            g.Key(Keys.S | Keys.Control);
            Assert.True(g.Silent.Checked);
        }

        [Fact]
        public void TheIntroIsSpokenUnlessSkippedAndCtrlStopsIt()
        {
            var g = new Game().Start();
            Assert.False(g.Silent.Checked);
            // The spoken intro spells keys out, for example "Control ACCA" for the Control+H of
            // the dialog text.
            Assert.Contains("Control ACCA per help", g.Said());

            g = new Game(config: "SKIPINTRO=True").Start();
            string said = g.Said();
            Assert.DoesNotContain("Gioco dell' ABC", said);
            Assert.Contains("Inizio gioco", said);

            g = new Game();
            // At the first pause of the intro, a Ctrl press is posted to the form's queue instead
            // of being handled inside the Console write.
            g.Voice.OnPause = () => g.Form.BeginInvoke(new Action(() => g.Key(Keys.ControlKey | Keys.Control)));
            said = g.Start().Said();
            Assert.Contains("Gioco dell' ABC", said);
            // Ctrl cuts off the rest of the intro, including its help line, but the game still
            // starts.
            Assert.DoesNotContain("Control ACCA per help", said);
            Assert.Contains("Inizio gioco", said);
        }

        [Fact]
        public void EveryNewGameHasAValidBoardItsCluesAndTheCursorOnTheFirstCell()
        {
            var g = new Game().Start();
            // Twenty new games, alternating between Ctrl+N and the menu item.
            for (int n = 0; n < 20; n++)
            {
                if (n % 2 == 0) g.Key(Keys.N | Keys.Control);
                else g.Menu("nuovoGiocoToolStripMenuItem");
                // The two newlines come from each phrase being followed by the empty pause line.
                Assert.Contains("Nuovo gioco" + Environment.NewLine + Environment.NewLine + "Inizio gioco", g.Said());
                int[,] b = g.Board;
                for (int i = 0; i < 5; i++)
                {
                    int[] row = Enumerable.Range(0, 5).Select(k => b[i, k]).ToArray();
                    int[] column = Enumerable.Range(0, 5).Select(k => b[k, i]).ToArray();
                    // Every row and column holds A, B and C (65 to 67) once each, plus two empty
                    // cells (0).
                    Assert.Equal(new[] { 0, 0, 65, 66, 67 }, row.OrderBy(v => v));
                    Assert.Equal(new[] { 0, 0, 65, 66, 67 }, column.OrderBy(v => v));
                    // Row 0 holds the north clues, row 6 the south, column 0 the west and column 6
                    // the east. Each clue is the first letter seen from that side.
                    AssertClue(g.Grid.Rows[0].Cells[i + 1], column.First(v => v > 0));
                    AssertClue(g.Grid.Rows[6].Cells[i + 1], column.Last(v => v > 0));
                    AssertClue(g.Grid.Rows[i + 1].Cells[0], row.First(v => v > 0));
                    AssertClue(g.Grid.Rows[i + 1].Cells[6], row.Last(v => v > 0));
                }
                // The cursor sits on grid (1, 1), the top-left board cell.
                Assert.Equal(1, g.Grid.CurrentCell.RowIndex);
                Assert.Equal(1, g.Grid.CurrentCell.ColumnIndex);
            }
        }

        static void AssertClue(DataGridViewCell cell, int letter)
        {
            // Clue cells must hold a char value, not a string.
            Assert.Equal((char)letter, cell.Value);
            Assert.Equal(Color.LightGoldenrodYellow, cell.Style.BackColor);
        }

        [Fact]
        public void ArrowsMoveInsideTheBoardAndStopAtItsEdge()
        {
            var g = new Game().Start();
            foreach (Keys k in new[] { Keys.Up, Keys.Left })
            {
                g.Key(k);
                Assert.Equal("error", g.Sound());
            }
            // Four steps right and four down reach grid (5, 5), the bottom-right board cell,
            // without any sound.
            for (int i = 0; i < 4; i++)
            {
                g.Key(Keys.Right);
                g.Key(Keys.Down);
            }
            Assert.Null(g.Sound());
            foreach (Keys k in new[] { Keys.Down, Keys.Right })
            {
                g.Key(k);
                Assert.Equal("error", g.Sound());
            }
            // One step back lands on (4, 4), showing that the edge does not trap the cursor.
            g.Key(Keys.Left);
            g.Key(Keys.Up);
            Assert.Equal(4, g.Grid.CurrentCell.RowIndex);
            Assert.Equal(4, g.Grid.CurrentCell.ColumnIndex);

            // da una casella del bordo scelta col mouse
            g.Grid.CurrentCell = g.Grid.Rows[0].Cells[2];
            // From a north clue cell, Up is refused and Down enters the board at row 1 of the same
            // column.
            g.Key(Keys.Up);
            Assert.Equal("error", g.Sound());
            g.Key(Keys.Down);
            Assert.Same(g.Grid.Rows[1].Cells[2], g.Grid.CurrentCell);
        }

        [Fact]
        public void ALetterIsEnteredAndCheckedOnlyWithRealTimeCheck()
        {
            var g = new Game().Start();
            // Column of the first filled cell in board row 0.
            int c = Enumerable.Range(0, 5).First(k => g.Board[0, k] > 0);
            char right = (char)g.Board[0, c];
            // Cycles to another letter: for right 'C', (2+1)%3 = 0 gives 'A'. The result never
            // equals right.
            char wrong = (char)('A' + (right - 'A' + 1) % 3);
            // Discards the intro speech so later checks see only new words.
            g.Said();

            g.Put(0, c, right);
            Assert.Equal(right, g.Grid.Rows[1].Cells[c + 1].Value);
            // Real-time check is on by default, so a right letter turns green and a wrong one red.
            Assert.Equal(Color.Green, g.Grid.Rows[1].Cells[c + 1].Style.ForeColor);
            Assert.Contains("Immesso " + right + Environment.NewLine + Environment.NewLine + " corretto", g.Said());

            g.Put(0, c, wrong);
            Assert.Equal(Color.Red, g.Grid.Rows[1].Cells[c + 1].Style.ForeColor);
            Assert.Contains(" sbagliato", g.Said());

            // l'indizio nord della colonna, scelto col mouse, non cambia
            g.Grid.CurrentCell = g.Grid.Rows[0].Cells[c + 1];
            // Typing over a clue cell must leave the clue unchanged.
            g.Key((Keys)wrong);
            Assert.Equal(right, g.Grid.CurrentCell.Value);

            // Ctrl+T turns real-time check off; letters are then neither coloured nor judged
            // aloud.
            g.Key(Keys.T | Keys.Control);
            g.Put(1, c, right);
            Assert.Equal(right, g.Grid.Rows[2].Cells[c + 1].Value);
            // Color.Empty means no colour was set on the cell.
            Assert.Equal(Color.Empty, g.Grid.Rows[2].Cells[c + 1].Style.ForeColor);
            string said = g.Said();
            Assert.Contains("Immesso " + right, said);
            Assert.DoesNotContain("corretto", said);
            Assert.DoesNotContain("sbagliato", said);
        }

        [Fact]
        public void CancEmptiesTheCell()
        {
            var g = new Game().Start();
            g.Put(2, 2, 'B');
            g.Said();
            g.Key(Keys.Delete);
            // Delete leaves a null value, as on a fresh board.
            Assert.Null(g.Grid.Rows[3].Cells[3].Value);
            Assert.Contains("Cancellato", g.Said());

            // Grid column 0 is a west clue, and Delete must not clear it.
            g.Grid.CurrentCell = g.Grid.Rows[3].Cells[0];
            object clue = g.Grid.CurrentCell.Value;
            g.Key(Keys.Delete);
            Assert.Equal(clue, g.Grid.CurrentCell.Value);
        }

        /// <summary>Immette le lettere giuste nelle caselle piene dello schema ancora vuote, tranne le ultime skip.</summary>
        static void Fill(Game g, int skip)
        {
            // Index n from 0 to 24 maps to board cell (n/5, n%5). Only cells that should hold a
            // letter and are still empty are kept.
            var cells = Enumerable.Range(0, 25).Where(n => g.Board[n / 5, n % 5] > 0 && g.Grid.Rows[n / 5 + 1].Cells[n % 5 + 1].Value == null).ToArray();
            // Taking length minus skip leaves the last skip cells empty; skip 0 fills them all.
            foreach (int n in cells.Take(cells.Length - skip)) g.Put(n / 5, n % 5, (char)g.Board[n / 5, n % 5]);
        }

        /// <summary>Quattordici lettere giuste e, per quindicesima, una lettera in una casella che va lasciata vuota.</summary>
        static void FillWithAWrongLetter(Game g)
        {
            Fill(g, 1);
            // The first cell that must stay empty. Putting A there makes fifteen letters with
            // exactly one wrong.
            int blank = Enumerable.Range(0, 25).First(n => g.Board[n / 5, n % 5] == 0);
            g.Put(blank / 5, blank % 5, 'A');
        }

        [Fact]
        public void FifteenRightLettersEndTheGameAndOnlyCtrlNGoesOn()
        {
            var g = new Game().Start();
            // Fourteen right letters do not end the game, and no sound plays.
            Fill(g, 1);
            Assert.Null(g.Sound());
            Assert.True(g.InputAllowed);
            // The fifteenth right letter ends the game with the success sound and closes input.
            Fill(g, 0);
            Assert.Equal("goodresult", g.Sound());
            Assert.False(g.InputAllowed);

            g.Said();
            DataGridViewCell cell = g.Grid.CurrentCell;
            object letter = cell.Value;
            // After the end, every key except Ctrl+N is ignored: no move, no edit, no option
            // change and no speech.
            foreach (Keys k in new[] { Keys.Left, Keys.Delete, Keys.A, Keys.R | Keys.Control, Keys.T | Keys.Control, Keys.H | Keys.Control })
                g.Key(k);
            Assert.Same(cell, g.Grid.CurrentCell);
            Assert.Equal(letter, cell.Value);
            Assert.True(g.RealTime.Checked);
            Assert.Equal("", g.Said());

            g.Key(Keys.N | Keys.Control);
            Assert.True(g.InputAllowed);
            // The new board starts empty.
            Assert.Null(g.Grid.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void FifteenLettersWithAWrongOneLetPlayGoOn()
        {
            var g = new Game().Start();
            g.Key(Keys.T | Keys.Control);
            FillWithAWrongLetter(g);
            // Fifteen letters with one wrong give the failure sound but keep input open for
            // corrections.
            Assert.Equal("failure", g.Sound());
            Assert.True(g.InputAllowed);
        }

        [Fact]
        public void InSilentModeTheEndIsToldInAMessageBox()
        {
            var g = new Game().Start();
            // With silent mode on, results arrive as dialogs recorded by title, and no sound
            // plays.
            g.Key(Keys.S | Keys.Control);
            g.Key(Keys.T | Keys.Control);
            Fill(g, 0);
            // The completion box must be the only dialog so far.
            Assert.EndsWith(":Completato", g.Dialogs.Single());
            Assert.False(g.InputAllowed);

            g.Key(Keys.N | Keys.Control);
            FillWithAWrongLetter(g);
            Assert.EndsWith(":Errori", g.Dialogs.Last());
            Assert.Null(g.Sound());
        }

        [Fact]
        public void CtrlRReadsTheCluesAndCtrlPThePosition()
        {
            var g = new Game().Start();
            // Board (1, 2) is grid row 2, column 3.
            g.Put(1, 2, 'A');
            g.Said();
            DataGridViewRowCollection rows = g.Grid.Rows;
            string nl = Environment.NewLine + Environment.NewLine;

            g.Key(Keys.R | Keys.Control);
            // Ctrl+R reads the value, then the north, south, west and east clues for this column
            // and row, each followed by a pause line.
            Assert.Equal("valore A" + nl + "Nord: " + rows[0].Cells[3].Value + nl + "Sud: " + rows[6].Cells[3].Value + nl
                + "Ovest: " + rows[2].Cells[0].Value + nl + "Est: " + rows[2].Cells[6].Value + nl, g.Said());

            g.Key(Keys.P | Keys.Control);
            // Ctrl+P numbers board rows and columns from 1, so board (1, 2) is read as row 2,
            // column 3.
            Assert.Equal("riga 2" + nl + "colonna 3" + nl + "valore A" + nl, g.Said());

            // On a clue cell, both commands stay silent.
            g.Grid.CurrentCell = rows[0].Cells[3];
            g.Key(Keys.R | Keys.Control);
            g.Key(Keys.P | Keys.Control);
            Assert.Equal("", g.Said());
        }

        [Fact]
        public void CtrlSKAndTFlipTheOptionsAndSaySo()
        {
            var g = new Game().Start();
            g.Said();
            // Each Ctrl key flips its checkbox and says exactly one phrase. RealTime starts
            // checked, so its first flip turns it off.
            Flip(g, Keys.S, g.Silent, true, "Modalità silenziosa attivata");
            Flip(g, Keys.S, g.Silent, false, "Modalità silenziosa disattivata");
            Flip(g, Keys.K, g.SkipIntro, true, "Intro disattivata");
            Flip(g, Keys.K, g.SkipIntro, false, "Intro attivata");
            Flip(g, Keys.T, g.RealTime, false, "Riscontro in tempo reale disattivato");
            Flip(g, Keys.T, g.RealTime, true, "Riscontro in tempo reale attivato");
        }

        static void Flip(Game g, Keys key, CheckBox box, bool isChecked, string said)
        {
            g.Key(key | Keys.Control);
            Assert.Equal(isChecked, box.Checked);
            // The speech must be only the phrase and its pause line.
            Assert.Equal(said + Environment.NewLine + Environment.NewLine, g.Said());
        }

        [Fact]
        public void HelpIsSpokenOrShown()
        {
            var g = new Game().Start();
            g.Said();
            // With voice on, help is spoken, with "Control VI" for Control+V, and no dialog opens.
            g.Key(Keys.H | Keys.Control);
            string said = g.Said();
            Assert.Contains("Frecce per muoversi nello schema", said);
            Assert.Contains("Control VI per la versione", said);
            Assert.Empty(g.Dialogs);

            // The menu item shows the help dialog even with voice on; after Ctrl+S, Ctrl+H shows
            // it too.
            g.Menu("istruzioniToolStripMenuItem");
            g.Key(Keys.S | Keys.Control);
            g.Key(Keys.H | Keys.Control);
            Assert.Equal(new[] { "messageForm:Aiuto", "messageForm:Aiuto" }, g.Dialogs);
        }

        [Fact]
        public void VersionIsShownFromTheMenuAndInSilentMode()
        {
            var g = new Game().Start();
            // The menu shows the version box. Ctrl+V shows it only in silent mode and speaks the
            // version otherwise.
            g.Menu("versioneToolStripMenuItem");
            g.Key(Keys.S | Keys.Control);
            g.Key(Keys.V | Keys.Control);
            Assert.Equal(new[] { "versionForm:Versione", "versionForm:Versione" }, g.Dialogs);
        }

        [Fact]
        public void TheProgramSpeaksItsVersionAndCtrlQSavesTheSettingsAndEndsIt()
        {
            // Runs the built program out of process, so Ctrl+Q can really end it and write the
            // settings on exit.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ABbiCci.exe");
            string config = Path.GetDirectoryName(exe) + @"\unoDueTreConfig.ini";
            File.Delete(config);
            string said = Play(exe, "ctrl+k ctrl+v ctrl+q");
            Assert.Contains("Intro disattivata", said);
            // The version is spoken with "punto" for the dot.
            Assert.Contains("ABbiCci di Mario Bianchi e Paolo Verdi. versione 1punto0", said);
            Assert.Contains("Esci dal gioco", said);
            // Settings are saved in the order SILENT, SKIPINTRO, REALTIMECHECK; Ctrl+K turned
            // SKIPINTRO on.
            Assert.Equal(new[] { "SILENT=False", "SKIPINTRO=True", "REALTIMECHECK=True" }, File.ReadAllLines(config));
            File.Delete(config);

            // impostazioni che non si possono scrivere (al loro posto c'è una cartella): il gioco esce lo stesso
            Directory.CreateDirectory(config);
            // A directory at the settings path makes the write fail, yet the program must still
            // exit with code 0.
            try
            {
                Assert.Contains("Esci dal gioco", Play(exe, "ctrl+q"));
            }
            finally
            {
                // The directory is removed even if the assertion fails, so later runs can write
                // the file.
                Directory.Delete(config);
            }
        }

        /// <summary>Avvia il programma compilato, gli manda i tasti e ne attende l'uscita normale; rende quanto ha detto.</summary>
        static string Play(string exe, string keys)
        {
            // Runs the program under mono with standard output redirected, which is where the stub
            // voice writes.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            // The Italian locale gives the program an Italian voice. LC_ALL would override LANG,
            // so it is removed.
            start.EnvironmentVariables["LANG"] = "it_IT.UTF-8";
            start.EnvironmentVariables.Remove("LC_ALL");
            using (Process game = Process.Start(start))
            {
                string line;
                // Reads speech until "Inizio gioco", which means the game accepts keys. A null
                // line means the program ended first.
                while ((line = game.StandardOutput.ReadLine()) != null && line != "Inizio gioco") { }
                Assert.NotNull(line);
                // la sua finestra è l'ultima aperta, sopra quelle dei test precedenti
                string window = Run("xdotool search --onlyvisible --name ^ABbiCci$").Trim().Split('\n').Last();
                // A 200 ms gap lets each key be handled before the next one arrives.
                Run("xdotool key --delay 200 --window " + window + " " + keys);
                // Allows thirty seconds for Ctrl+Q to end the program.
                Assert.True(game.WaitForExit(30000));
                // Collects everything said after the ready line.
                string said = game.StandardOutput.ReadToEnd();
                Assert.Equal(0, game.ExitCode);
                return said;
            }
        }

        static string Run(string command)
        {
            // The command is wrapped in double quotes for sh -c, so it must contain none itself.
            var start = new ProcessStartInfo("sh", "-c \"" + command + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd();
                // Output is read fully before waiting, so a full pipe cannot stall the child
                // process.
                p.WaitForExit();
                return output;
            }
        }
    }
}
