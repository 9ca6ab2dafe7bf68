/*
 * Exercises MainForm from start-up to closing. The tests load the sample file; draw, select, move,
 * rotate and delete objects with the mouse and keys; link a zone or a command; switch and clear
 * maps; and cover saving, undo, new, the language choice and the about box. Aiuto opens each form
 * under its own name, simulates clicks, keys and tool choices, calls private handlers by name and
 * collects the message texts in Aiuto.Messaggi. Click coordinates are in drawing units; where a
 * test builds MouseEventArgs itself, it multiplies them by the panel's ZoomSetting. Many checks
 * read both the DataProgramming from Aiuto.Dp and the panel's objs list, so a change must reach
 * both.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ProgJalsavo.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Avvio()
        {
            // Registry settings left by earlier tests are cleared, so this is a first start in the
            // default language.
            Aiuto.CancellaRegistro();
            MainForm f = Aiuto.Apri("avvio");
            // The Italian text of the Options menu shows that the default language was applied.
            Assert.Equal("&Opzioni", ((ToolStripItem)Aiuto.Campo(f, "MnuOptions")).Text);
            DataProgramming dp = Aiuto.Dp(f);
            Assert.Equal("Piano terra", ((ToolStripTextBox)Aiuto.Campo(f, "ToolTextBoxStripMap")).Text);
            // The first map of the sample has 9 entries, and the drawing panel lists the same 9.
            Assert.Equal(9, dp.get_objs_lenght(0));
            Assert.Equal(9, ((System.Collections.IList)Aiuto.Campo(Aiuto.Campo(f, "PnlJalsavo"), "objs")).Count);
            Assert.Empty(Aiuto.Messaggi);
            f.Dispose();
        }

        [Fact]
        public void AvvioSenzaFile()
        {
            // Apri with false, and no file written under this name, leaves the form without a
            // programming file to load.
            MainForm f = Aiuto.Apri("mancante", false);
            Assert.Contains(Aiuto.Messaggi, m => m.StartsWith("File di programmazione non trovato"));
            f.Dispose();
        }

        [Fact]
        public void Disegno()
        {
            MainForm f = Aiuto.Apri("disegno");
            DataProgramming dp = Aiuto.Dp(f);
            int n = dp.get_objs_lenght(0);

            // A wall is drawn with a click at one end, a move, and a click at the other end. The
            // stored corners are the clicked points, unchanged.
            Aiuto.Arma(f, "Muro");
            Aiuto.Clic(f, 30, 170);
            Aiuto.Muovi(f, 100, 170);
            Aiuto.Clic(f, 100, 170);
            ObjType muro = Aiuto.Ultimo(f, 0);
            Assert.Equal(n + 1, dp.get_objs_lenght(0));
            Assert.Equal(new short[] { 30, 170, 100, 170 }, new[] { muro.X1, muro.Y1, muro.X2, muro.Y2 });
            Assert.Equal(TIPO_DISEGNO.Muro, muro.Id);
            Assert.EndsWith("*", f.Text);

            // With a tool and nothing selected, the cross cursor is made once, not at each move.
            Aiuto.Arma(f, "Sensore");
            JalsavoBox p = (JalsavoBox)Aiuto.Campo(f, "PnlJalsavo");
            // Clearing the selection makes the panel show the tool's cross cursor. Assert.Same
            // checks that the second move reused that same Cursor object.
            p.objSel = -1;
            Aiuto.Muovi(f, 40, 60);
            Cursor croce = p.Cursor;
            Aiuto.Muovi(f, 45, 60);
            Assert.Same(croce, p.Cursor);
            Aiuto.Clic(f, 50, 60);
            Assert.Equal(TIPO_DISEGNO.Sensore, Aiuto.Ultimo(f, 0).Id);
            Assert.Equal(n + 2, dp.get_objs_lenght(0));

            // Esc disarms the tool: the next click selects instead of drawing.
            Aiuto.Tasto(f, Keys.Escape);
            Aiuto.Clic(f, 50, 60);
            Assert.Equal(n + 2, dp.get_objs_lenght(0));
            // The click at (50,60) hits the sensor, which sits at index n+1 after the wall at n.
            Assert.Equal(n + 1, p.objSel);

            // The selected sensor moves with the arrow keys, and Delete removes it.
            Aiuto.Tasto(f, Keys.Right);
            // One press of the Right key moves the selected sensor by one unit, from 50 to 51.
            Assert.Equal(51, Aiuto.Ultimo(f, 0).X1);
            Aiuto.Tasto(f, Keys.Delete);
            Assert.Equal(n + 1, dp.get_objs_lenght(0));
            // With the sensor gone, the wall is the last entry again.
            Assert.Equal(TIPO_DISEGNO.Muro, Aiuto.Ultimo(f, 0).Id);
            f.Dispose();
        }
            [Fact]
        public void ModificaOggetto()
        {
            MainForm f = Aiuto.Apri("modifica");
            JalsavoBox p = (JalsavoBox)Aiuto.Campo(f, "PnlJalsavo");
            DataProgramming dp = Aiuto.Dp(f);
            // The door of map 1 (entry 5, rotation 1): rotate and mirror act on dp too.
            Aiuto.Clic(f, 60, 150);
            Assert.Equal(5, p.objSel);
            // dp[0, 0] is layer 0 of map 0, so entry 5 here is the door the click selected. The
            // rotation is read again after each command, so each command is checked on its own.
            short r = dp[0, 0][5].obj.Rotation;
            Aiuto.Chiama(f, "Rotate_Click", null, EventArgs.Empty);
            Assert.NotEqual(r, dp[0, 0][5].obj.Rotation);
            r = dp[0, 0][5].obj.Rotation;
            Aiuto.Chiama(f, "MirrorV_Click", null, EventArgs.Empty);
            Assert.NotEqual(r, dp[0, 0][5].obj.Rotation);

            // The light (entry 8) dragged by the mouse from (150,80) to (160,90).
            Aiuto.Clic(f, 150, 80);
            Assert.Equal(8, p.objSel);
            // Mouse events carry panel pixels, so each drawing point is multiplied by ZoomSetting;
            // at a zoom of 2, (150,80) becomes (300,160). Down, move and up must come in that
            // order, as in a real drag.
            MouseEventArgs giu = new MouseEventArgs(MouseButtons.Left, 1, (int)(150 * p.ZoomSetting), (int)(80 * p.ZoomSetting), 0);
            Aiuto.Chiama(f, "PnlJalsavo_MouseDown", p, giu);
            MouseEventArgs su = new MouseEventArgs(MouseButtons.Left, 1, (int)(160 * p.ZoomSetting), (int)(90 * p.ZoomSetting), 0);
            Aiuto.Chiama(f, "PnlJalsavo_MouseMove", p, su);
            Aiuto.Chiama(f, "PnlJalsavo_MouseUp", p, su);
            Assert.Equal(new short[] { 160, 90 }, new[] { dp[0, 0][8].obj.X1, dp[0, 0][8].obj.Y1 });

            // The middle wall (entry 4) resized by dragging its lower end from (110,150) to (110,165).
            Aiuto.Clic(f, 110, 80);
            Assert.Equal(4, p.objSel);
            giu = new MouseEventArgs(MouseButtons.Left, 1, (int)(110 * p.ZoomSetting), (int)(150 * p.ZoomSetting), 0);
            Aiuto.Chiama(f, "PnlJalsavo_MouseDown", p, giu);
            su = new MouseEventArgs(MouseButtons.Left, 1, (int)(110 * p.ZoomSetting), (int)(165 * p.ZoomSetting), 0);
            Aiuto.Chiama(f, "PnlJalsavo_MouseMove", p, su);
            Aiuto.Chiama(f, "PnlJalsavo_MouseUp", p, su);
            // Only the dragged end changes; the upper end stays at (110,20).
            Assert.Equal(new short[] { 110, 20, 110, 165 }, new[] { dp[0, 0][4].obj.X1, dp[0, 0][4].obj.Y1, dp[0, 0][4].obj.X2, dp[0, 0][4].obj.Y2 });
            f.Dispose();
        }

        [Fact]
        public void AssociaZona()
        {
            MainForm f = Aiuto.Apri("zona");
            // (60,150) is the door, entry 5, which the zone and the command are then linked to.
            Aiuto.Clic(f, 60, 150);
            Aiuto.Chiama(f, "Zona_Click", null, EventArgs.Empty);
            CheckedListBox lista = (CheckedListBox)Aiuto.Campo(f, "checkedListBox1");
            Assert.True(((Panel)Aiuto.Campo(f, "PnlCheckedListBox1")).Visible);
            // Item 2 reads Z02, and after OK the stored Zone is 2, so the checked index is the
            // number saved.
            Assert.Equal("Z02 : Cucina", lista.Items[2]);
            // As a click does: the entry is checked while "none" still is, and selected.
            lista.SetItemChecked(2, true);
            lista.SelectedIndex = 2;
            // Only index 2 remains checked, so checking an entry clears the "none" entry.
            Assert.Equal(new[] { 2 }, System.Linq.Enumerable.Cast<int>(lista.CheckedIndices));
            Aiuto.Chiama(f, "btOKcheckedListBox1_Click", null, EventArgs.Empty);
            Assert.Equal(2, Aiuto.Dp(f)[0, 0][5].obj.Zone);
            // The status bar then names the linked zone.
            Assert.Contains("Cucina", ((ToolStripItem)Aiuto.Campo(f, "StatusLabelSeparator")).Text);

            // A command, through the same picker.
            Aiuto.Chiama(f, "Comando_Click", null, EventArgs.Empty);
            // Comando_Click refills the same list with commands, and index 2 again gives the
            // stored number 2.
            Assert.Equal("F02: Tapparelle", lista.Items[2]);
            lista.SetItemChecked(2, true);
            lista.SelectedIndex = 2;
            Aiuto.Chiama(f, "btOKcheckedListBox1_Click", null, EventArgs.Empty);
            Assert.Equal(2, Aiuto.Dp(f)[0, 0][5].obj.Command);
            f.Dispose();
        }

        [Fact]
        public void Piantine()
        {
            MainForm f = Aiuto.Apri("piantine");
            DataProgramming dp = Aiuto.Dp(f);
            ToolStripComboBox mappe = (ToolStripComboBox)Aiuto.Campo(f, "ToolComboBoxStripMap");
            ToolStripTextBox nome = (ToolStripTextBox)Aiuto.Campo(f, "ToolTextBoxStripMap");
            // Choosing the second map in the combo box loads its name and its 3 entries into the
            // panel.
            mappe.SelectedIndex = 1;
            Assert.Equal("Primo piano", nome.Text);
            Assert.Equal(3, ((System.Collections.IList)Aiuto.Campo(Aiuto.Campo(f, "PnlJalsavo"), "objs")).Count);
            nome.Text = "Mansarda";
            // Editing the name box writes the new name to NomePiantina at once, without a save.
            Assert.Equal("Mansarda", dp.NomePiantina[1]);

            // Back to map 1 through the menu; areas mode, delete all areas: the links go too.
            ToolStripMenuItem voce = (ToolStripMenuItem)((ToolStripMenuItem)Aiuto.Campo(f, "MnuSelect")).DropDownItems[0];
            // The first entry of the Select menu, passed as the sender, switches the form back to
            // map index 0.
            Aiuto.Chiama(f, "selezionaToolStripMenuItem_Click", voce, EventArgs.Empty);
            Assert.Equal(0, Aiuto.Campo(f, "iPiantina"));
            Aiuto.Chiama(f, "ToolComboBoxStripBt2_Click", null, EventArgs.Empty);
            // Bt2 switches to areas mode, in which drawObject is false.
            Assert.False((bool)Aiuto.Campo(f, "drawObject"));
            Aiuto.Chiama(f, "ToolComboBoxStripBt5_Click", null, EventArgs.Empty);
            Assert.Equal(0, dp.get_areas_lenght(0));
            // Deleting the areas also resets the AreaSensibile link of entry 7 to 0.
            Assert.Equal(0, dp[0, 0][7].obj.AreaSensibile);

            // Clear the whole map.
            Aiuto.Chiama(f, "ToolComboBoxStripBt6_Click", null, EventArgs.Empty);
            // Bt6 removes every entry of the current map.
            Assert.Equal(0, dp.get_objs_lenght(0));
            f.Dispose();
        }

        [Fact]
        public void SalvaAnnullaNuovo()
        {
            // A section follows the drawings, after a single comment line: it is kept as it is.
            string esempio = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esempio.ami"));
            string file = Path.Combine(Aiuto.Cartella, "salva.ami");
            // The extra section and its data line go just before the closing ;Fine line.
            File.WriteAllText(file, esempio.Replace(";Fine", ";Sezione 74\r\n0123\r\n;Fine"));
            MainForm f = Aiuto.Apri("salva", false);
            Aiuto.Arma(f, "Luce");
            Aiuto.Clic(f, 120, 100);
            Assert.EndsWith("*", f.Text);
            Aiuto.Chiama(f, "MnuSave_Click", null, EventArgs.Empty);
            // Saving removes the trailing asterisk from the title.
            Assert.EndsWith(" ", f.Text);
            f.Dispose();
            string salvato = File.ReadAllText(file);
            Assert.EndsWith(";Sezione 74\r\n0123\r\n;Fine\r\n", salvato);
            // Splitting on the map-name record and counting the pieces less one gives the number
            // of times it occurs; the saved file holds it exactly once.
            Assert.Equal(1, salvato.Split(new[] { "1005Piano terra" }, StringSplitOptions.None).Length - 1);

            f = Aiuto.Apri("salva", false);
            DataProgramming dp = Aiuto.Dp(f);
            // Reopened, map 0 has the 9 entries of the sample plus the saved light at index 9.
            Assert.Equal(10, dp.get_objs_lenght(0));
            Assert.Equal(new short[] { 120, 100 }, new[] { dp[0, 0][9].obj.X1, dp[0, 0][9].obj.Y1 });
            Assert.Equal("Primo piano", dp.NomePiantina[1]);
            Assert.Equal(1, dp.get_areas_lenght(0));

            // Undo goes back to the saved file; New clears every map.
            Aiuto.Arma(f, "Altro");
            Aiuto.Clic(f, 10, 10);
            Assert.Equal(11, dp.get_objs_lenght(0));
            // Undo reloads the saved file: the extra entry is gone and the title is unmarked.
            Aiuto.Chiama(f, "MnuAnnulla_Click", null, EventArgs.Empty);
            Assert.Equal(10, Aiuto.Dp(f).get_objs_lenght(0));
            Assert.EndsWith(" ", f.Text);
            Aiuto.Chiama(f, "MnuNew_Click", null, EventArgs.Empty);
            Assert.Equal(0, Aiuto.Dp(f).get_lenght() - 2);
            // New leaves the data different from the file, so the title is marked.
            Assert.EndsWith("*", f.Text);

            // Closing with changes asks to save (No), then to exit (Yes).
            Aiuto.Messaggi.Clear();
            // Risposta sets the answer to the questions asked. With No, both questions are asked
            // in order and the close is cancelled.
            Aiuto.Risposta = DialogResult.No;
            FormClosingEventArgs chiudi = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Aiuto.Chiama(f, "MainForm_FormClosing", f, chiudi);
            Assert.StartsWith("Le piantine sono state modificate", Aiuto.Messaggi[0]);
            Assert.Equal("Uscire dal programma?", Aiuto.Messaggi[1]);
            Assert.True(chiudi.Cancel);
            f.Dispose();

            // A file that cannot be replaced: the error is shown and the file stays as it was.
            f = Aiuto.Apri("salva", false);
            Aiuto.Arma(f, "Luce");
            Aiuto.Clic(f, 130, 100);
            // chattr +i makes the file immutable, so replacing it fails. The finally block clears
            // the flag even if the save throws, so the file can be deleted and written again
            // later.
            System.Diagnostics.Process.Start("chattr", "+i " + file).WaitForExit();
            try
            {
                Aiuto.Chiama(f, "MnuSave_Click", null, EventArgs.Empty);
            }
            finally
            {
                System.Diagnostics.Process.Start("chattr", "-i " + file).WaitForExit();
            }
            Assert.Contains(Aiuto.Messaggi, m => m.StartsWith("Si è verificato un errore:"));
            // The saved content is unchanged, and the .tmp file left beside it is removed so later
            // runs start clean.
            Assert.Equal(salvato, File.ReadAllText(file));
            File.Delete(file + ".tmp");
            f.Dispose();
        }

        [Fact]
        public void Lingua()
        {
            Aiuto.CancellaRegistro();
            // Setting LanguageEnable to 1 makes the first start ask for a language. The callback
            // picks language 1 and counts how often the dialog is shown.
            Registry.CurrentUser.CreateSubKey(@"Software\Jalsavo Programmer").SetValue("LanguageEnable", "1");
            int volte = 0;
            Action<Form> inglese = d => { volte++; ((LanguageForm)d).Language = 1; d.Close(); };
            MainForm f = Aiuto.Apri("lingua", true, inglese);
            Assert.Equal(1, volte);
            Assert.Equal("&Options", ((ToolStripItem)Aiuto.Campo(f, "MnuOptions")).Text);
            Assert.True(((ToolStripItem)Aiuto.Campo(f, "MnuLanguage")).Available);
            f.Dispose();
            f = Aiuto.Apri("lingua", false, inglese);
            // The choice was remembered: the second start does not ask again and stays in English.
            Assert.Equal(1, volte);
            Assert.Equal("&Options", ((ToolStripItem)Aiuto.Campo(f, "MnuOptions")).Text);
            // The Italian menu item, passed as the sender, switches the form back to Italian and
            // stores Language as "0".
            Aiuto.Chiama(f, "MnuLanguage_Click", Aiuto.Campo(f, "MnuIta"), EventArgs.Empty);
            Assert.Equal("&Opzioni", ((ToolStripItem)Aiuto.Campo(f, "MnuOptions")).Text);
            Assert.Equal("0", Registry.CurrentUser.OpenSubKey(@"Software\Jalsavo Programmer").GetValue("Language"));
            f.Dispose();

            // A section the program does not know is skipped.
            Aiuto.SezioneIgnota("GUI/locale_ita.xml", () =>
            {
                f = Aiuto.Apri("lingua", false);
                Assert.Equal("&Opzioni", ((ToolStripItem)Aiuto.Campo(f, "MnuOptions")).Text);
                Assert.Equal("Piano terra", ((ToolStripTextBox)Aiuto.Campo(f, "ToolTextBoxStripMap")).Text);
                f.Dispose();
            });
            // Registry values are cleared, so later tests start in the default language.
            Aiuto.CancellaRegistro();
        }

        [Fact]
        public void Informazioni()
        {
            string versione = null;
            // The callback reads the version label of the about box that MnuInfo_Click shows, then
            // closes it.
            MainForm f = Aiuto.Apri("info", true, d => { versione = ((Label)Aiuto.Campo(d, "LabelVersion")).Text; d.Close(); });
            Aiuto.Chiama(f, "MnuInfo_Click", Aiuto.Campo(f, "MnuInfo"), EventArgs.Empty);
            Assert.Equal("1.0.0.0", versione);
            f.Dispose();
        }
    }
}
