/*
 * Drives the map editor's toolbar and the zone, command and sensitive-area picker of the form.
 * Selecting an object calls viewObjSel, which builds the status-bar text and enables the edit
 * buttons for the current mode (drawObject true for the floor plan, false for the map) and role
 * (administratorTool). The Zona, Comando and AreaSensibile buttons fill checkedListBox1 with a
 * 'none' entry plus numbered items, check the object's current value and record the list kind in
 * its Tag. btOKcheckedListBox1_Click parses the checked item back into a number, programs the
 * selected PnlJalsavo object and copies it into dp. Most actions return early while the thread tr
 * is alive, and in this file the picker is hidden only through closePnlCheckedListBox1, which also
 * clears any area preview.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Resources;

namespace ProgJalsavo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Refreshes the status label and the enabled state of the seven edit buttons for the
        /// object at PnlJalsavo.objSel. Passing false, or having no selection (objSel -1), clears
        /// the label and disables them all. The picker panel is closed at the end in every case, so
        /// an open list is never left next to a changed selection.
        /// </summary>
        void viewObjSel(bool visible)
        {
            // Plan mode: objects carry a type, coordinates, rotation and zone, command and area
            // assignments.
            if (drawObject) /*PIANTINA*/
            {
                if (visible && PnlJalsavo.objSel >= 0)
                {
                    StringBuilder StatusLine = new StringBuilder();

                    if (administratorTool)
                    {
                        // Administrator text: separator label, object index, the StripOggetti item
                        // text at the position equal to the numeric Id, and the first point. For
                        // object 4 starting at (10,20) this gives '<separator> 4: <item text>
                        // (10,20)'.
                        StatusLine.Append(string.Format("{0} {1}: {2} ({3},{4})", GetLabel("StatusLabelSeparator"), PnlJalsavo.objSel.ToString(), StripOggetti.Items[(int)PnlJalsavo[PnlJalsavo.objSel].Id].Text, PnlJalsavo[PnlJalsavo.objSel].X1, PnlJalsavo[PnlJalsavo.objSel].Y1));

                        // Gates and windows add a second point and a rotation, walls only a second
                        // point, the other listed types only a rotation; any other type adds
                        // nothing here.
                        if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Cancello || PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Finestra)
                            StatusLine.Append(string.Format("({0},{1}) ({2})", PnlJalsavo[PnlJalsavo.objSel].X2, PnlJalsavo[PnlJalsavo.objSel].Y2, PnlJalsavo[PnlJalsavo.objSel].Rotation));
                        else if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Muro)
                            StatusLine.Append(string.Format("({0},{1})", PnlJalsavo[PnlJalsavo.objSel].X2, PnlJalsavo[PnlJalsavo.objSel].Y2));
                        else if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Altro || PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Luce || PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Porta || PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Sensore)
                            StatusLine.Append(string.Format("({0})", PnlJalsavo[PnlJalsavo.objSel].Rotation));

                        // Zone numbers are 1-based: zone 3 reads dp.ZoneDescr[2]. The description
                        // is quoted when non-empty, otherwise the number itself is shown.
                        if (PnlJalsavo[PnlJalsavo.objSel].Zone > 0)
                            StatusLine.Append(string.Format(" - {0} {1}", GetLabel("StripControlli5"), (dp.ZoneDescr[PnlJalsavo[PnlJalsavo.objSel].Zone - 1].Length > 0) ? string.Format("\"{0}\"", dp.ZoneDescr[PnlJalsavo[PnlJalsavo.objSel].Zone - 1]) : PnlJalsavo[PnlJalsavo.objSel].Zone.ToString()));

                        // Command values share one range: 1 to 64 index dp.ComandiDescr[Command -
                        // 1], 65 and above index dp.AttuatoriDescr[Command - 65], so 65 is the
                        // first actuator.
                        if (PnlJalsavo[PnlJalsavo.objSel].Command > 0)
                        {
                            if (PnlJalsavo[PnlJalsavo.objSel].Command < 65)
                                StatusLine.Append(string.Format(" - {0} {1}", GetLabel("StripControlli6"), (dp.ComandiDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 1].Length > 0) ? string.Format("\"{0}\"", dp.ComandiDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 1]) : PnlJalsavo[PnlJalsavo.objSel].Command.ToString()));
                            else
                                StatusLine.Append(string.Format(" - {0} {1}", GetLabel("StripControlli6"), (dp.AttuatoriDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 65].Length > 0) ? string.Format("\"{0}\"", dp.AttuatoriDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 65]) : PnlJalsavo[PnlJalsavo.objSel].Command.ToString()));
                        }

                        if (PnlJalsavo[PnlJalsavo.objSel].AreaSensibile > 0)
                            StatusLine.Append(string.Format(" - {0} {1}", GetLabel("StatusLabelSeparatorA"), PnlJalsavo[PnlJalsavo.objSel].AreaSensibile));
                    }
                    else /*TOOL DI PROGRAMMAZIONE*/
                    {
                        // Programming-tool text starts with the zone, if any; the later parts test
                        // StatusLine.Length to decide whether they need a ' - ' separator and
                        // which label variant to use.
                        if (PnlJalsavo[PnlJalsavo.objSel].Zone > 0)
                            StatusLine.Append(string.Format("{0} {1}: {2}", GetLabel("StatusLabelSeparatorZ"), PnlJalsavo[PnlJalsavo.objSel].Zone, (dp.ZoneDescr[PnlJalsavo[PnlJalsavo.objSel].Zone - 1].Length > 0) ? string.Format("\"{0}\"", dp.ZoneDescr[PnlJalsavo[PnlJalsavo.objSel].Zone - 1]) : PnlJalsavo[PnlJalsavo.objSel].Zone.ToString()));
                        // The sensitive area is shown only after a zone: with no zone the line is
                        // still empty and the area number is left out.
                        if (PnlJalsavo[PnlJalsavo.objSel].AreaSensibile > 0 && StatusLine.Length > 0)
                            StatusLine.Append(string.Format(" - {0} {1}", GetLabel("StatusLabelSeparatorA"), PnlJalsavo[PnlJalsavo.objSel].AreaSensibile));
                        if (PnlJalsavo[PnlJalsavo.objSel].Command > 0)
                        {
                            // Commands 1 to 10 keep their own number; 11 to 64 are renumbered from
                            // 1 (Command 13 shows as 3) with the CS labels, though their
                            // description still comes from ComandiDescr[Command - 1]; actuators
                            // keep the raw value. The S-prefixed labels are used when the command
                            // is the first part of the line.
                            if (PnlJalsavo[PnlJalsavo.objSel].Command <= 10)
                                StatusLine.Append(string.Format("{0}{1} {2}: {3}", StatusLine.Length > 0 ? " - " : "", StatusLine.Length > 0 ? GetLabel("StatusLabelSeparatorCF") : GetLabel("StatusLabelSeparatorSCF"), PnlJalsavo[PnlJalsavo.objSel].Command, (dp.ComandiDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 1].Length > 0) ? string.Format("\"{0}\"", dp.ComandiDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 1]) : PnlJalsavo[PnlJalsavo.objSel].Command.ToString()));
                            else if (PnlJalsavo[PnlJalsavo.objSel].Command < 65)
                                StatusLine.Append(string.Format("{0}{1} {2}: {3}", StatusLine.Length > 0 ? " - " : "", StatusLine.Length > 0 ? GetLabel("StatusLabelSeparatorCS") : GetLabel("StatusLabelSeparatorSCS"), PnlJalsavo[PnlJalsavo.objSel].Command - 10, (dp.ComandiDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 1].Length > 0) ? string.Format("\"{0}\"", dp.ComandiDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 1]) : PnlJalsavo[PnlJalsavo.objSel].Command.ToString()));
                            else
                                StatusLine.Append(string.Format("{0}{1} {2}: {3}", StatusLine.Length > 0 ? " - " : "", StatusLine.Length > 0 ? GetLabel("StatusLabelSeparatorCS") : GetLabel("StatusLabelSeparatorSCS"), PnlJalsavo[PnlJalsavo.objSel].Command, (dp.AttuatoriDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 65].Length > 0) ? string.Format("\"{0}\"", dp.AttuatoriDescr[PnlJalsavo[PnlJalsavo.objSel].Command - 65]) : PnlJalsavo[PnlJalsavo.objSel].Command.ToString()));
                        }
                    }
                    StatusLabelSeparator.Text = StatusLine.ToString();

                    // Button availability follows the object type: walls can only be deleted;
                    // doors can be rotated, mirrored and programmed; every other type can be
                    // programmed but not mirrored, and rotates only once it has a zone or a
                    // command.
                    switch (PnlJalsavo[PnlJalsavo.objSel].Id)
                    {
                        case TIPO_DISEGNO.Muro: /*MURO*/
                            Cancella.Enabled = true;
                            Rotate.Enabled = false;
                            MirrorO.Enabled = false;
                            MirrorV.Enabled = false;
                            Zona.Enabled = false;
                            Comando.Enabled = false;
                            AreaSensibile.Enabled = false;
                            break;
                        case TIPO_DISEGNO.Porta: /*PORTA*/
                            Cancella.Enabled = true;
                            Rotate.Enabled = true;
                            MirrorO.Enabled = true;
                            MirrorV.Enabled = true;
                            Zona.Enabled = true;
                            Comando.Enabled = true;
                            // A sensitive area can be linked only once the object has a zone and
                            // the area layer dp.objsp[1] exists for this map.
                            AreaSensibile.Enabled = (PnlJalsavo[PnlJalsavo.objSel].Zone > 0 && dp.objsp[1][iPiantina] != null);
                            break;
                        default: /*VARI*/
                            Cancella.Enabled = true;
                            Rotate.Enabled = (PnlJalsavo[PnlJalsavo.objSel].Zone > 0 || PnlJalsavo[PnlJalsavo.objSel].Command > 0);
                            MirrorO.Enabled = false;
                            MirrorV.Enabled = false;
                            Zona.Enabled = true;
                            Comando.Enabled = true;
                            AreaSensibile.Enabled = (PnlJalsavo[PnlJalsavo.objSel].Zone > 0 && dp.objsp[1][iPiantina] != null);
                            break;
                    }
                }
                else
                {
                    // Nothing selected, or hidden: blank label and every edit button off.
                    StatusLabelSeparator.Text = "";
                    Cancella.Enabled = false;
                    Rotate.Enabled = false;
                    MirrorO.Enabled = false;
                    MirrorV.Enabled = false;
                    Zona.Enabled = false;
                    Comando.Enabled = false;
                    AreaSensibile.Enabled = false;
                }
            }
            else /*MAPPA*/
            {
                // Map mode: the selection is an area, numbered from 1 in the label (objSel 0 shows
                // as 1); the administrator also sees both corner points. Only deletion is offered.
                if (visible && PnlJalsavo.objSel >= 0)
                {
                    if (administratorTool)
                        StatusLabelSeparator.Text = string.Format("{0} {1}: ({2},{3})({4},{5})", GetLabel("StatusLabelSeparatorSA"), (PnlJalsavo.objSel + 1).ToString(), PnlJalsavo[PnlJalsavo.objSel].X1, PnlJalsavo[PnlJalsavo.objSel].Y1, PnlJalsavo[PnlJalsavo.objSel].X2, PnlJalsavo[PnlJalsavo.objSel].Y2);
                    else
                        StatusLabelSeparator.Text = string.Format("{0} {1}", GetLabel("StatusLabelSeparatorSA"), (PnlJalsavo.objSel + 1).ToString());
                    Cancella.Enabled = true;
                    Rotate.Enabled = false;
                    MirrorO.Enabled = false;
                    MirrorV.Enabled = false;
                    Zona.Enabled = false;
                    Comando.Enabled = false;
                    AreaSensibile.Enabled = false;
                }
                else
                {
                    StatusLabelSeparator.Text = "";
                    Cancella.Enabled = false;
                    Rotate.Enabled = false;
                    MirrorO.Enabled = false;
                    MirrorV.Enabled = false;
                    Zona.Enabled = false;
                    Comando.Enabled = false;
                    AreaSensibile.Enabled = false;
                }
            }
            closePnlCheckedListBox1();
        }
        /// <summary>
        /// If the programming file was not loaded, the user is told which file (file_prog) failed
        /// and the application exits. The caption is the form title minus its last character.
        /// PnlJalsavo redraw is switched off while the modal box is up and back on afterwards, the
        /// same bracketing used around every message box in this file.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (!fileamiloaded)
            {
                PnlJalsavo.RedrawEnable = false;
                MessageBox.Show(string.Format("{0}\r\n\r\n{1}", GetLabel("MsgErrFindAmi"), file_prog), this.Text.Remove(this.Text.Length - 1));
                PnlJalsavo.RedrawEnable = true;
                Application.Exit();
            }
        }
        /// <summary>
        /// Only Up and Down reach the map combo box; every other key press is suppressed, so the
        /// list can be browsed with the arrows but not typed into.
        /// </summary>
        private void ToolComboBoxStripMap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue != (int)Keys.Up && e.KeyValue != (int)Keys.Down)
                e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Renaming writes the text box into dp.NomePiantina at the combo's selected map and lets
        /// CheckDataProgrammingChange react; with no map selected (index -1) the edit is ignored.
        /// For non-administrators viewObject is forced on.
        /// </summary>
        private void ToolTextBoxStripMap_TextChanged(object sender, EventArgs e)
        {
            if (ToolComboBoxStripMap.SelectedIndex >= 0)
            {
                if (!administratorTool)
                    viewObject = true;
                dp.NomePiantina[ToolComboBoxStripMap.SelectedIndex] = ToolTextBoxStripMap.Text;
                CheckDataProgrammingChange();
            }
        }
        /// <summary>
        /// Toggles viewObject and reloads the current map's objects with the new setting; nothing
        /// happens while the thread tr is still running.
        /// </summary>
        private void ToolComboBoxStripBt1_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;
            viewObject = !viewObject;
            loadObjPiantina(iPiantina);
        }
        /// <summary>
        /// After confirmation, deletes every object of the active layer (PnlJalsavo.drawObj; layer
        /// 1 holds sensitive areas) from the current map, first in dp and then on the panel. The
        /// selection is cleared first so no stale index stays selected.
        /// </summary>
        private void ToolComboBoxStripBt5_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;
            PnlJalsavo.RedrawEnable = false;
            DialogResult d = MessageBox.Show(PnlJalsavo.drawObj == 1 ? GetLabel("MsgCancAreaSs") : GetLabel("MsgCancObjs"), GetLabel("MsgAdvice"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;
            if (d == DialogResult.Yes)
            {
                /* Deselect object */
                PnlJalsavo.objSel = -1;
                /* Delete all of this type objs of this Map */
                dp.DeleteAllObjs(iPiantina, PnlJalsavo.drawObj);
                // Removing the areas would leave layer-0 objects still pointing at them, so each
                // object's AreaSensibile link in dp is reset to 0.
                if (PnlJalsavo.drawObj == 1 && dp.get_objs_lenght(iPiantina) > 0)
                {
                    for (int k = 0; k < dp.get_objs_lenght(iPiantina); k++)
                    {
                        dp.objsp[0][iPiantina][k].obj.AreaSensibile = 0;
                    }
                }
                /* Delete all objects */
                PnlJalsavo.DeleteAllObjs(PnlJalsavo.drawObj);
                CheckDataProgrammingChange();
            }
        }
        /// <summary>
        /// Clears the whole map after confirmation: layers 0 and 1 are each deleted from dp and
        /// from the panel by switching drawObj in turn, and the user's active layer is restored
        /// from bk at the end.
        /// </summary>
        private void ToolComboBoxStripBt6_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;
            PnlJalsavo.RedrawEnable = false;
            DialogResult d = MessageBox.Show(GetLabel("MsgCancMap"), GetLabel("MsgAdvice"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            PnlJalsavo.RedrawEnable = true;
            if (d == DialogResult.Yes)
            {
                int bk = PnlJalsavo.drawObj;
                /* Deselect object */
                PnlJalsavo.objSel = -1;
                /* Delete all objs and areas of this Map */
                PnlJalsavo.drawObj = 0;
                dp.DeleteAllObjs(iPiantina, PnlJalsavo.drawObj);
                PnlJalsavo.DeleteAllObjs(PnlJalsavo.drawObj);
                PnlJalsavo.drawObj = 1;
                dp.DeleteAllObjs(iPiantina, PnlJalsavo.drawObj);
                PnlJalsavo.DeleteAllObjs(PnlJalsavo.drawObj);
                PnlJalsavo.drawObj = bk;
                CheckDataProgrammingChange();
            }
        }
        /// <summary>
        /// Switches to map mode (drawObject false): any pressed drawing button is released, the map
        /// is reloaded and the two mode buttons are checked so that only this one shows as active.
        /// </summary>
        private void ToolComboBoxStripBt2_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;
            checkButtonPressed(null);
            drawObject = false;
            loadObjPiantina(iPiantina);
            ToolComboBoxStripBt2.CheckState = CheckState.Checked;
            ToolComboBoxStripBt4.CheckState = CheckState.Unchecked;
        }
        /// <summary>
        /// Plan-mode counterpart of the handler above: drawObject true, with the check states
        /// swapped.
        /// </summary>
        private void ToolComboBoxStripBt4_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;
            checkButtonPressed(null);
            drawObject = true;
            loadObjPiantina(iPiantina);
            ToolComboBoxStripBt2.CheckState = CheckState.Unchecked;
            ToolComboBoxStripBt4.CheckState = CheckState.Checked;
        }
        /// <summary>
        /// Opens the picker with the zones dp.ZoneProg marks as programmed. Two checks run first,
        /// and only when the object has no zone yet: checkAddObjAreas must allow another Nessuno
        /// object, and if the object already has a command it must also allow a free
        /// OggettoSensibile. If either fails, a warning is shown and the pressed button is reset.
        /// </summary>
        private void Zona_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;

            if (PnlJalsavo.objSel >= 0)
            {
                /* serve almeno un NESSUNO */
                if (!checkAddObjAreas(ID_DISEGNO.Nessuno) && PnlJalsavo[PnlJalsavo.objSel].Zone == 0)
                {
                    PnlJalsavo.RedrawEnable = false;
                    System.Windows.Forms.MessageBox.Show(GetLabel("MsgNoObjSens"), GetLabel("MsgWarning"));
                    PnlJalsavo.RedrawEnable = true;
                    checkButtonPressed(null);
                    return;
                }
                /* serve un OGGETTO SENSIBILE libero per usare il Comando */
                if (PnlJalsavo[PnlJalsavo.objSel].Zone == 0 && PnlJalsavo[PnlJalsavo.objSel].Command > 0 && !checkAddObjAreas(ID_DISEGNO.OggettoSensibile))
                {
                    PnlJalsavo.RedrawEnable = false;
                    MessageBox.Show(GetLabel("MsgNoObjSens"), GetLabel("MsgWarning"));
                    PnlJalsavo.RedrawEnable = true;
                    checkButtonPressed(null);
                    return;
                }
                /* Disegna elenco Zone */
                bool bCheck = false;
                lblcheckedListBox1.Text = GetLabel("lblcheckedListBox1z");
                checkedListBox1.Items.Clear();
                checkedListBox1.Items.Add(GetLabel("checkedListBox1Nullz"), false);
                // Entry 0 is always the 'no zone' choice. Each programmed zone i follows as the
                // zone marker, the two-digit number i + 1 and its description (index 2 gives
                // '<marker>03 : <description>'). The entry equal to the current Zone is checked,
                // bCheck stops a second match, and if nothing matched entry 0 is checked instead.
                for (int i = 0; i < dp.ZoneProg.Length; i++)
                {
                    if (dp.ZoneProg[i])
                    {
                        bool bc = ((i + 1) == PnlJalsavo[PnlJalsavo.objSel].Zone && !bCheck);
                        checkedListBox1.Items.Add(string.Format("{0}{1:d2} : {2}", charZone, i + 1, dp.ZoneDescr[i]), bc);
                        if (bc) bCheck = true;
                    }
                }
                if (!bCheck) checkedListBox1.SetItemChecked(0, true);

                // Tag records which list is open (0 zones, 1 commands, 2 areas) for
                // btOKcheckedListBox1_Click and the selection handler. The panel sits under the
                // main toolbar, just left of StripOggetti, and its height comes from the button's
                // position: with Zona at Y 100, height 25 and StripControlli.Top 40 it is 100 - 50
                // + 40 = 90.
                checkedListBox1.CheckOnClick = true;
                checkedListBox1.Tag = 0; /* 0=Zone */
                PnlCheckedListBox1.Top = ToolBarStripMain.Top + ToolBarStripMain.Height;
                PnlCheckedListBox1.Left = StripOggetti.Left - PnlCheckedListBox1.Width;
                PnlCheckedListBox1.Height = Zona.Bounds.Y - 2 * Zona.Bounds.Height + StripControlli.Top;
                PnlCheckedListBox1.BringToFront();
                PnlCheckedListBox1.Visible = true;
            }
        }
        /// <summary>
        /// Opens the picker with the programmed commands and actuators. The checks mirror
        /// Zona_Click: a free Nessuno is needed unless a command is already set, and an object that
        /// has a zone but no command also needs a free OggettoSensibile.
        /// </summary>
        private void Comando_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;

            if (PnlJalsavo.objSel >= 0)
            {
                /* serve almeno un NESSUNO */
                if (!checkAddObjAreas(ID_DISEGNO.Nessuno) && PnlJalsavo[PnlJalsavo.objSel].Command == 0)
                {
                    PnlJalsavo.RedrawEnable = false;
                    MessageBox.Show(GetLabel("MsgNoObjSens"), GetLabel("MsgWarning"));
                    PnlJalsavo.RedrawEnable = true;
                    checkButtonPressed(null);
                    return;
                }
                /* serve un OGGETTO SENSIBILE libero per usare il Comando */
                if (PnlJalsavo[PnlJalsavo.objSel].Zone > 0 && PnlJalsavo[PnlJalsavo.objSel].Command == 0 && !checkAddObjAreas(ID_DISEGNO.OggettoSensibile))
                {
                    PnlJalsavo.RedrawEnable = false;
                    MessageBox.Show(GetLabel("MsgNoObjSens"), GetLabel("MsgWarning"));
                    PnlJalsavo.RedrawEnable = true;
                    checkButtonPressed(null);
                    return;
                }
                /* Disegna elenco Comandi di Zona/Comandi di Spegnimento/Comandi di Accensione */
                bool bCheck = false;
                lblcheckedListBox1.Text = GetLabel("lblcheckedListBox1c");
                checkedListBox1.Items.Clear();
                checkedListBox1.Items.Add(GetLabel("checkedListBox1Nullc"), false);
                // Commands are listed in two blocks: indexes 0 to 9 use the speech marker and
                // number i + 1, later ones the SMS marker with i - 9, so index 10 (command 11)
                // appears as SMS 01.
                for (int i = 0; i < dp.ComandiProg.Length; i++)
                {
                    if (dp.ComandiProg[i])
                    {
                        bool bc = ((i + 1) == PnlJalsavo[PnlJalsavo.objSel].Command && !bCheck);
                        if (i < 10)
                            checkedListBox1.Items.Add(string.Format("{0}{1:d2}: {2}", charSpeecCommand, i + 1, dp.ComandiDescr[i]), bc);
                        else
                            checkedListBox1.Items.Add(string.Format("{0}{1:d2}: {2}", charSmsCommand, i - 9, dp.ComandiDescr[i]), bc);
                        if (bc) bCheck = true;
                    }
                }
                // Actuators follow with the SMS marker and their stored value i + 65, which is
                // above 64 and so is not shifted when btOKcheckedListBox1_Click parses it.
                for (int i = 0; i < dp.ComandiProg.Length; i++)
                {
                    if (dp.AttuatoriProg[i])
                    {
                        bool bc = ((i + 65) == PnlJalsavo[PnlJalsavo.objSel].Command && !bCheck);
                        checkedListBox1.Items.Add(string.Format("{0}{1:d2}: {2}", charSmsCommand, i + 65, dp.AttuatoriDescr[i]), bc);
                        if (bc) bCheck = true;
                    }
                }
                if (!bCheck) checkedListBox1.SetItemChecked(0, true);

                checkedListBox1.CheckOnClick = true;
                checkedListBox1.Tag = 1; /* 1=Comandi */
                PnlCheckedListBox1.Top = ToolBarStripMain.Top + ToolBarStripMain.Height;
                PnlCheckedListBox1.Left = StripOggetti.Left - PnlCheckedListBox1.Width;
                PnlCheckedListBox1.Height = Comando.Bounds.Y - 2 * Comando.Bounds.Height + StripControlli.Top;
                PnlCheckedListBox1.Visible = true;
            }
        }
        /// <summary>
        /// Lists each layer-1 entry of this map whose type is AreaSensibile, numbered by its
        /// position in dp.objsp[1][iPiantina] plus one, so numbers skip entries of other types. The
        /// entry for the current link is both checked and selected.
        /// </summary>
        private void AreaSensibile_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;

            if (PnlJalsavo.objSel >= 0)
            {
                /* Disegna elenco Aree Sensibili */
                bool bCheck = false;
                lblcheckedListBox1.Text = GetLabel("lblcheckedListBox1a");
                checkedListBox1.Items.Clear();
                checkedListBox1.Items.Add(GetLabel("checkedListBox1Nulla"), false);
                for (int i = 0; i < dp.objsp[1][iPiantina].Length; i++)
                {
                    if (dp.objsp[1][iPiantina][i].obj.Id == TIPO_DISEGNO.AreaSensibile)
                    {
                        bool bc = ((i + 1) == PnlJalsavo[PnlJalsavo.objSel].AreaSensibile && !bCheck);
                        checkedListBox1.Items.Add(string.Format(" {0:d2}: {1}", i + 1, GetLabel("checkedListBox1click")), bc);
                        if (bc)
                        {
                            checkedListBox1.SelectedIndex = checkedListBox1.Items.Count - 1;
                            bCheck = true;
                        }
                    }
                }
                if (!bCheck) checkedListBox1.SetItemChecked(0, true);

                // CheckOnClick is off for this list: a click only selects, and
                // checkedListBox1_SelectedIndexChanged moves the single check mark and previews
                // the area.
                checkedListBox1.CheckOnClick = false;
                checkedListBox1.Tag = 2; /* 2=AreaSensibile */
                PnlCheckedListBox1.Top = ToolBarStripMain.Top + ToolBarStripMain.Height;
                PnlCheckedListBox1.Left = StripOggetti.Left - PnlCheckedListBox1.Width;
                PnlCheckedListBox1.Height = AreaSensibile.Bounds.Y - 2 * AreaSensibile.Bounds.Height + StripControlli.Top;
                PnlCheckedListBox1.Visible = true;
                // The preselected area is previewed by calling the selection handler directly once
                // the panel is visible.
                if (bCheck)
                {
                    checkedListBox1_SelectedIndexChanged(null, null);
                }
            }
        }
        /// <summary>
        /// Clicks on the control strip only close the picker; clicks on the map toolbar, the main
        /// toolbar and the menu also release any pressed drawing button.
        /// </summary>
        private void StripControlli_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            closePnlCheckedListBox1();
        }
        private void ToolBarStripMap_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            closePnlCheckedListBox1();
            checkButtonPressed(null);
        }
        private void btAnnullacheckedListBox1_Click(object sender, EventArgs e)
        {
            closePnlCheckedListBox1();
        }

        /// <summary>
        /// True when the value is not null and its text parses as a number with any number style
        /// and the current culture; Tag is checked with it before being cast to int.
        /// </summary>
        private bool IsNumeric(object ValueToCheck)
        {
            double valored = 0;
            return ((ValueToCheck != null) && double.TryParse(ValueToCheck.ToString(), System.Globalization.NumberStyles.Any, null, out valored));
        }
        /// <summary>
        /// Applies the picker's choice only when an object is selected, Tag holds a number and
        /// exactly one entry is checked; the panel is closed either way.
        /// </summary>
        private void btOKcheckedListBox1_Click(object sender, EventArgs e)
        {
            if (tr != null && tr.IsAlive) return;

            if (PnlJalsavo.objSel >= 0 && IsNumeric(checkedListBox1.Tag) && checkedListBox1.CheckedIndices.Count == 1)
            {
                byte valoreb = 0;
                // Entry 0 ('none') leaves valoreb at 0, which clears the assignment. Other entries
                // are parsed back from their text: the first character is compared with
                // charSmsCommand and the number lies between it and the last colon. A zone entry
                // '<marker>03 : text' yields 3; an SMS command shown as 02 yields 2 + 10 = 12,
                // matching i + 1 for index 11; an actuator entry 65 stays 65. Text that does not
                // parse as a byte gives 0.
                if (checkedListBox1.CheckedIndices[0] > 0)
                {
                    string valores = (string)checkedListBox1.CheckedItems[0];
                    if (valores.LastIndexOf(":") > 0)
                    {
                        string tipocmds = valores.Substring(0, 1);
                        valores = valores.Substring(1, valores.LastIndexOf(":") - 1).Trim();
                        if (!byte.TryParse(valores, System.Globalization.NumberStyles.Integer, null, out valoreb))
                        {
                            valoreb = 0;
                        }
                        if (valoreb > 0 && valoreb < 65 && tipocmds == charSmsCommand)
                        {
                            valoreb += 10;
                        }
                    }
                }
                // The panel object is programmed first and then copied into dp's entry for the
                // same layer, map and index, so both hold the same values before the change check
                // and the status refresh.
                PnlJalsavo.ProgSelObjs((int)checkedListBox1.Tag, valoreb);
                dp[PnlJalsavo.drawObj, iPiantina][PnlJalsavo.objSel].obj = PnlJalsavo[PnlJalsavo.objSel];

                CheckDataProgrammingChange();
                /* visualizza contenuto dell'oggetto */
                viewObjSel(true);
            }
            closePnlCheckedListBox1();
        }
        private void ToolBarStripMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            closePnlCheckedListBox1();
            checkButtonPressed(null);
        }
        private void MnuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            closePnlCheckedListBox1();
            checkButtonPressed(null);
        }
        /// <summary>
        /// Keeps exactly one entry checked and, for the area list, previews the chosen area.
        /// CheckedIndices is copied to an ArrayList before unchecking because SetItemChecked
        /// changes that collection while it is being enumerated.
        /// </summary>
        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int areaToShow = -1;
            if (checkedListBox1.Items.Count > 1)
            {
                int item = checkedListBox1.SelectedIndex;
                if (checkedListBox1.CheckedItems.Count > 1)
                {
                    foreach (int i in new System.Collections.ArrayList(checkedListBox1.CheckedIndices))
                    {
                        if (i != item) checkedListBox1.SetItemChecked(i, false);
                    }
                }
                else if (checkedListBox1.CheckedItems.Count == 0)
                {
                    // With nothing checked, the selected entry, or entry 0 if none is selected,
                    // receives the check.
                    if (item < 0) item = 0;
                    checkedListBox1.SetItemChecked(item, true);
                }
            }
            else if (checkedListBox1.Items.Count > 0)
            {
                checkedListBox1.SetItemChecked(0, true);
            }
            // For the area list (Tag 2) the entry number becomes a 0-based index: ' 03: ...'
            // parses to 3 and becomes 2, while entry 0 gives 0 and then -1, meaning no area. For
            // the other lists areaToShow stays -1.
            if (PnlJalsavo.objSel >= 0 && IsNumeric(checkedListBox1.Tag) && checkedListBox1.SelectedIndices.Count == 1 && (int)checkedListBox1.Tag == 2)
            {
                areaToShow = 0;
                if (checkedListBox1.SelectedIndices[0] > 0)
                {
                    string checkitemssa = (string)checkedListBox1.SelectedItem;
                    if (checkitemssa.LastIndexOf(":") > 0)
                    {
                        checkitemssa = checkitemssa.Substring(0, checkitemssa.LastIndexOf(":")).Trim();
                        if (!int.TryParse(checkitemssa, System.Globalization.NumberStyles.Integer, null, out areaToShow))
                        {
                            areaToShow = 0;
                        }
                    }
                }
                areaToShow--;
            }

            // When areas are hidden (viewObject false) panel layer 1 holds only this preview: it
            // is emptied and, if an area was chosen, that one area is added from dp's coordinates,
            // so its panel index is 0 and areaSel is set to 0. drawObj is switched to 1 for the
            // add and set to 0 afterwards, and objSel is saved and put back so the programmed
            // object stays selected. With areas shown, areaSel takes the dp index directly.
            if (!viewObject)
            {
                PnlJalsavo.DeleteAllObjs(1);
                if (areaToShow >= 0)
                {
                    int ostk = PnlJalsavo.objSel;
                    PnlJalsavo.drawObj = 1;
                    PnlJalsavo.AddObjsOrgSize(TIPO_DISEGNO.AreaSensibile, new PointF(dp[1, iPiantina][areaToShow].obj.X1, dp[1, iPiantina][areaToShow].obj.Y1), new PointF(dp[1, iPiantina][areaToShow].obj.X2, dp[1, iPiantina][areaToShow].obj.Y2));
                    PnlJalsavo.drawObj = 0;
                    PnlJalsavo.objSel = ostk;
                    PnlJalsavo.areaSel = 0;
                }
            }
            else
                PnlJalsavo.areaSel = areaToShow;
        }
        /// <summary>
        /// Hides the picker, clears the area highlight and, when areas are hidden, removes the
        /// preview from layer 1; if the panel is already hidden nothing changes.
        /// </summary>
        private void closePnlCheckedListBox1()
        {
            if (PnlCheckedListBox1.Visible)
            {
                PnlCheckedListBox1.Visible = false;
                PnlJalsavo.areaSel = -1;
                if (!viewObject) PnlJalsavo.DeleteAllObjs(1);
            }
        }
        /// <summary>
        /// A double click reruns the selection logic, so the single check and the area preview
        /// follow the clicked entry even with CheckOnClick off.
        /// </summary>
        private void checkedListBox1_DoubleClick(object sender, EventArgs e)
        {
            checkedListBox1_SelectedIndexChanged(sender, e);
        }
    }
}
