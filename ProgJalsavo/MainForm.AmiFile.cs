/*
 * Reads a sectioned programming text file in ISO-8859-1 into a DataProgramming object, corrects
 * its zone flags against the configured modules, rewrites the file's map section from the
 * in-memory maps, and draws one map's objects on the PnlJalsavo panel. Loading runs LoadFileAMI,
 * then LoadProgrammingFile, then checkProgrammingFile, and ends by copying dp into a new
 * dp_backup; saving ends by copying dp into dp_backup as well. The form fields dp, dp_backup,
 * file_prog and iPiantina carry the state between these methods. A map choice comes from the combo
 * box or the Select menu, passes through LoadMap and ends in loadObjPiantina, and a confirmed Undo
 * reloads the file and redraws the current map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ProgJalsavo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds a new DataProgramming from file_prog, or returns null when the file is missing,
        /// its first line is neither known header, any step throws (the exception is logged through
        /// msglog), or the file ends inside the zone, command or RF section. Sections are found by
        /// counting comment blocks, not by name, so the numbers tested below (1, 2, 3, 4, 6, 61,
        /// 69, 73) are positions in the file. Sections with other numbers are read and ignored.
        /// </summary>
        private DataProgramming LoadProgrammingFile()
        {
            try
            {
                if (File.Exists(file_prog))
                {
                    DataProgramming dp = new DataProgramming();
                    StreamReader fs = null;
                    String riga;
                    int i = 0;

                    try
                    {
                        // SaveProgrammingFile reads and writes with the same ISO-8859-1 encoding,
                        // so the lines it copies back keep their characters.
                        fs = new StreamReader(file_prog, Encoding.GetEncoding("iso-8859-1"));
                        riga = fs.ReadLine();

                        // Any header other than the version 1.0 text is marked as the 2009 format
                        // here, but the test below accepts only the two exact header strings; any
                        // other header closes the reader and the method returns null.
                        if (riga == "Amica 64 PLUS - versione 1.0")
                        {
                            dp.file_type = DataProgramming.FileType.isAmica2008;
                        }
                        else
                        {
                            dp.file_type = DataProgramming.FileType.isAmica2009;
                        }
                                              
                        if ((riga == "Amica 64 PLUS - versione 1.0") || (riga == "Amica 64 PLUS 2009"))
                        {
                            // Section counter: a line starting with ';' sets wait, and the next
                            // empty or data line turns that into one increment of i. Example:
                            // header, three comment lines, data line gives i = 1 for that data;
                            // lines before the first comment block stay at i = 0 and are skipped.
                            // A comment block followed by an empty line and then data still adds
                            // only one, because the empty line clears wait.
                            Boolean wait = false;

                            while ((riga = fs.ReadLine()) != null)
                            {
                                if (riga.Length > 0)
                                {
                                    // Length is above zero here, so taking the first character
                                    // cannot throw.
                                    if (riga.Substring(0, 1) != ";")
                                    {
                                        if (wait) { i++; wait=false; }
                                        // Expansion modules: the first 7 characters of each data
                                        // line become flags, '0' meaning false and any other
                                        // character true. Example: "1010000" gives modules 1 and
                                        // 3. Every data line in this section overwrites the array,
                                        // and a line shorter than 7 characters throws into the
                                        // outer handler, so the whole load returns null.
                                        if (i == 1)
                                        {
                                            bool[] arrb = new bool[7];

                                            for (int j = 0; j < arrb.Length; j++)
                                            {
                                                arrb[j] = (riga.Substring(j, 1) == "0") ? false : true;
                                            }

                                            dp.ModuliEspansione = arrb; arrb = null;
                                        }
                                        // Output modules: same rule over the first 4 characters.
                                        if (i == 2)
                                        {
                                            bool[] arrb = new bool[4];

                                            for (int j = 0; j < arrb.Length; j++)
                                            {
                                                arrb[j] = (riga.Substring(j, 1) == "0") ? false : true;
                                            }

                                            dp.ModuliUscite = arrb; arrb = null;
                                        }
                                        // Keyboard zones: same rule over 7 characters;
                                        // checkProgrammingFile uses these flags for zones 17 to
                                        // 23.
                                        if (i == 3)
                                        {
                                            bool[] arrb = new bool[7];

                                            for (int j = 0; j < arrb.Length; j++)
                                            {
                                                arrb[j] = (riga.Substring(j, 1) == "0") ? false : true;
                                            }

                                            dp.ZoneTastiera = arrb; arrb = null;
                                        }
                                        // Power supplies: same rule over 4 characters.
                                        if (i == 4)
                                        {
                                            bool[] arrb = new bool[4];

                                            for (int j = 0; j < arrb.Length; j++)
                                            {
                                                arrb[j] = (riga.Substring(j, 1) == "0") ? false : true;
                                            }

                                            dp.Alimentatori = arrb; arrb = null;
                                        }
                                        // Zone section: one record per line, at most 64.
                                        // Characters 0 to 11 hold the description and the digit at
                                        // index 22 the zone type. The record loop reads its own
                                        // lines, so the outer while only resumes after the section
                                        // ends.
                                        if (i == 6)
                                        {
                                            bool[] arrb1 = new bool[64];
                                            string[] arrb2 = new string[64];
                                            bool[] arrb3 = new bool[8];
                                            int tipo;

                                            for (int j = 0; j < arrb1.Length; j++)
                                            {
                                                // This Substring sits outside the try, so a record
                                                // shorter than 12 characters throws to the outer
                                                // handler and the load returns null.
                                                arrb2[j] = riga.Substring(0, 12).Trim();
                                                arrb1[j] = false;
                                                if (j < 8)
                                                {
                                                    arrb3[j] = false;
                                                }
                                                try
                                                {
                                                    // Any non-zero type marks the zone programmed; type
                                                    // 5 on one of the first 8 zones also marks it as
                                                    // triple. Example: index 22 holding '5' on the third
                                                    // record sets ZoneProg[2] and ZoneTripl[2]. A
                                                    // missing or non-digit type is caught and leaves the
                                                    // zone unprogrammed.
                                                    tipo = int.Parse(riga.Substring(22, 1));
                                                    if (tipo != 0)
                                                    {
                                                        arrb1[j] = true;
                                                    }

                                                    if ((j < 8) && (tipo == 5))
                                                    {
                                                        arrb3[j] = true;
                                                    }
                                                }
                                                catch
                                                {
                                                    arrb1[j] = false;
                                                }

                                                // The next record is read at the end of each pass.
                                                // End of file here aborts the whole load with null.
                                                // A comment line ends the section and arms wait, so
                                                // the outer loop's next data line moves i on. If the
                                                // section has fewer than 64 records, the
                                                // descriptions past the last one stay null.
                                                riga = fs.ReadLine();
                                                if (riga == null)
                                                {
                                                    fs.Close();
                                                    return null;
                                                }

                                                if (riga.Substring(0, 1) == ";")
                                                {
                                                    wait = true;
                                                    break;
                                                }
                                            }

                                            dp.ZoneProg = arrb1;
                                            dp.ZoneDescr = arrb2;
                                            dp.ZoneTripl = arrb3;

                                            arrb1 = null;
                                            arrb2 = null;
                                            arrb3 = null;
                                        }
                                        // Command section: 48 slots, all cleared first, filled
                                        // from at most 38 record lines.
                                        if (i == 61)
                                        {
                                            bool[] arrb1 = new bool[48];
                                            string[] arrb2 = new string[48];
                                            int k;

                                            for (int j = 0; j < arrb1.Length; j++)
                                            {
                                                arrb1[j] = false;
                                                arrb2[j] = "";
                                            }

                                            for (int j = 0; j < (38); j++)
                                            {
                                                try
                                                {
                                                    // The record type is read from the first two
                                                    // characters; an unreadable type counts as 0. Only
                                                    // types 1, 23 and 25 fill a slot, but lines of every
                                                    // type count toward the 38.
                                                    k = int.Parse(riga.Substring(0, 2));
                                                }
                                                catch
                                                {
                                                    k = 0;
                                                }

                                                if ((k == 1) || (k == 23) || (k == 25))
                                                {
                                                    // Type 1 carries its own 1-based slot number in
                                                    // characters 2 to 9; types 23 and 25 take the slot
                                                    // from their line position plus 11. Example: type 25
                                                    // on the sixth line (j = 5) gives k = 16, zero-based
                                                    // index 15. A number above 48, zero, or an
                                                    // unreadable one drops the record.
                                                    if (k == 1)
                                                    {
                                                        try
                                                        {
                                                            k = int.Parse(riga.Substring(2, 8));
                                                        }
                                                        catch
                                                        {
                                                            k = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        k = j+1+10;
                                                    }

                                                    if (k > 48) { k = 0; }
                                                    if (k > 0)
                                                    {
                                                        k--;
                                                        // The description comes from characters 15 to 26.
                                                        // This Substring is not in a try, so a shorter line
                                                        // throws to the outer handler and the load returns
                                                        // null.
                                                        arrb2[k] = riga.Substring(15, 12).Trim();
                                                        if (arrb2[k].Length <= 0)
                                                        {
                                                            // Default names: zero-based slots 0 to 9 get the
                                                            // CommVoice label, and later slots get the Command
                                                            // label renumbered from 1. Example: k = 9 gives
                                                            // CommVoice 10; k = 10 gives Command 1.
                                                            if (k < 10)
                                                            {
                                                                arrb2[k] = String.Format("{0} {1}", GetLabel("CommVoice"), k + 1);
                                                            }
                                                            else
                                                            {
                                                                arrb2[k] = String.Format("{0} {1}", GetLabel("Command"), k + 1 - 10);
                                                            }
                                                        }
                                                        arrb1[k] = true;
                                                    }
                                                }

                                                // Same end-of-section handling as in the zone
                                                // section: end of file returns null, and a comment
                                                // line arms wait and stops the loop.
                                                riga = fs.ReadLine();
                                                if (riga == null)
                                                {
                                                    fs.Close();
                                                    return null;
                                                }

                                                if (riga.Substring(0, 1) == ";")
                                                {
                                                    wait = true;
                                                    break;
                                                }
                                            }

                                            dp.ComandiProg = arrb1;
                                            dp.ComandiDescr = arrb2;

                                            arrb1 = null;
                                            arrb2 = null;
                                        }
                                        // RF section: up to four module lines, one per module
                                        // index d. arrb1 and arrb2 are the 64 actuator flags and
                                        // names; arrb3 holds each module's zone range, starting as
                                        // 0 to 0, which means no module.
                                        if (i == 69)
                                        {
                                            bool[] arrb1 = new bool[64];
                                            string[] arrb2 = new string[64];
                                            DataProgramming.zoneRF[] arrb3 = new DataProgramming.zoneRF[4];
                                            int k = 0;

                                            for (int j = 0; j < arrb1.Length; j++)
                                            {
                                                arrb1[j] = false;
                                                arrb2[j] = "";
                                            }

                                            for (int j = 0; j < 4; j++)
                                            {
                                                arrb3[j].zona1 = 0x00;
                                                arrb3[j].zona2 = 0x00;
                                            }
                                            
                                            for (int d = 0; d < 4; d++)
                                            {
                                                try
                                                {
                                                    // Character 0 set to 1 marks the module as present;
                                                    // any other value leaves its range at 0 to 0 and
                                                    // skips the whole line.
                                                    k = int.Parse(riga.Substring(0, 1));
                                                }
                                                catch
                                                {
                                                    k = 0;
                                                }

                                                if (k == 1)
                                                {
                                                    try
                                                    {
                                                        k = int.Parse(riga.Substring(1, 1));
                                                    }
                                                    catch
                                                    {
                                                        k = 0;
                                                    }

                                                    DataProgramming.zoneRF[] arrb_curz;

                                                    // Character 1 picks the range table. A 0 gives eight
                                                    // 8-zone blocks: entry 1 is zones 0x01 to 0x08, up
                                                    // to entry 8 at 0x39 to 0x40 (57 to 64). Any other
                                                    // value gives 16-zone windows moving in steps of 8:
                                                    // entry 1 is 0x01 to 0x10, up to entry 7 at 0x31 to
                                                    // 0x40, and entry 8 is empty. Entry 0 is empty in
                                                    // both tables.
                                                    if (k == 0)
                                                    {
                                                        arrb_curz = new DataProgramming.zoneRF[9];
                                                        arrb_curz[0].zona1 = 0x00; arrb_curz[0].zona2 = 0x00;
                                                        arrb_curz[1].zona1 = 0x01; arrb_curz[1].zona2 = 0x08;
                                                        arrb_curz[2].zona1 = 0x09; arrb_curz[2].zona2 = 0x10;
                                                        arrb_curz[3].zona1 = 0x11; arrb_curz[3].zona2 = 0x18;
                                                        arrb_curz[4].zona1 = 0x19; arrb_curz[4].zona2 = 0x20;
                                                        arrb_curz[5].zona1 = 0x21; arrb_curz[5].zona2 = 0x28;
                                                        arrb_curz[6].zona1 = 0x29; arrb_curz[6].zona2 = 0x30;
                                                        arrb_curz[7].zona1 = 0x31; arrb_curz[7].zona2 = 0x38;
                                                        arrb_curz[8].zona1 = 0x39; arrb_curz[8].zona2 = 0x40;
                                                    }
                                                    else
                                                    {
                                                        arrb_curz = new DataProgramming.zoneRF[9];
                                                        arrb_curz[0].zona1 = 0x00; arrb_curz[0].zona2 = 0x00;
                                                        arrb_curz[1].zona1 = 0x01; arrb_curz[1].zona2 = 0x10;
                                                        arrb_curz[2].zona1 = 0x09; arrb_curz[2].zona2 = 0x18;
                                                        arrb_curz[3].zona1 = 0x11; arrb_curz[3].zona2 = 0x20;
                                                        arrb_curz[4].zona1 = 0x19; arrb_curz[4].zona2 = 0x28;
                                                        arrb_curz[5].zona1 = 0x21; arrb_curz[5].zona2 = 0x30;
                                                        arrb_curz[6].zona1 = 0x29; arrb_curz[6].zona2 = 0x38;
                                                        arrb_curz[7].zona1 = 0x31; arrb_curz[7].zona2 = 0x40;
                                                        arrb_curz[8].zona1 = 0x00; arrb_curz[8].zona2 = 0x00;
                                                    }

                                                    // Character 2 picks the table entry; a value above 8
                                                    // or an unreadable one picks the empty entry 0.
                                                    // Example: characters 1 and 2 as '1' and '2' give
                                                    // 0x09 to 0x18, which is zones 9 to 24.
                                                    try
                                                    {
                                                        k = int.Parse(riga.Substring(2, 1));
                                                        if (k > 8) { k = 0; }
                                                    }
                                                    catch
                                                    {
                                                        k = 0;
                                                    }

                                                    arrb3[d].zona1 = arrb_curz[k].zona1;
                                                    arrb3[d].zona2 = arrb_curz[k].zona2;
                                                    try
                                                    {
                                                        // Character 4 is the module mode. A mode of 0 marks
                                                        // every zone of the range programmed; above 0, each
                                                        // zone is decided by its own field. Mode 2 also
                                                        // enables the RF command parsing below.
                                                        k = int.Parse(riga.Substring(4, 1));
                                                    }
                                                    catch
                                                    {
                                                        k = 0;
                                                    }

                                                    if ((arrb3[d].zona1 > 0) && (arrb3[d].zona2 > 0))
                                                    {
                                                        // With these tables, a range whose ends are both
                                                        // non-zero always spans 8 or 16 zones, so prog is
                                                        // created for every module that has a range and
                                                        // stays null only for entry 0.
                                                        int len = arrb3[d].zona2 - arrb3[d].zona1 + 1;
                                                        if ((len == 8) || (len == 16))
                                                        {
                                                            arrb3[d].prog = new bool[len];

                                                            if (k > 0)
                                                            {
                                                                for (int j = 0; j < arrb3[d].prog.Length; j++)
                                                                {
                                                                    String sParam = "";
                                                                    try
                                                                    {
                                                                        // Zone j of the range is programmed when the
                                                                        // 8-character field at 213 + 8*j is full after
                                                                        // trimming. Example: j = 3 reads characters 237 to
                                                                        // 244. A field past the end of the line is caught
                                                                        // and counts as empty.
                                                                        sParam = riga.Substring(213 + (8 * j), 8).Trim();
                                                                    }
                                                                    catch
                                                                    {
                                                                        sParam = "";
                                                                    }
                                                                    arrb3[d].prog[j] = (sParam.Length == 8) ? true : false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                for (int j = 0; j < arrb3[d].prog.Length; j++)
                                                                {
                                                                    arrb3[d].prog[j] = true;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // RF commands: only in mode 2, in the 2009 format,
                                                    // and on lines of at least 774 characters. There are
                                                    // eight channels with records 46 characters apart
                                                    // starting at index 406. A channel exists when its
                                                    // 8-character field is full, and it can fill two
                                                    // actuators at d*16 + j*2 and the one after.
                                                    // Example: d = 2, j = 5 gives actuators 42 and 43,
                                                    // named by default CommRF 43 and CommRF 44.
                                                    if ((k == 2) && (dp.file_type == DataProgramming.FileType.isAmica2009) && (riga.Length >= 774))
                                                    {
                                                        for (int j = 0; j < 8; j++)
                                                        {
                                                            String sParam = "";
                                                            try
                                                            {
                                                                sParam = riga.Substring(406 + (46 * j), 8).Trim();
                                                            }
                                                            catch
                                                            {
                                                                sParam = "";
                                                            }
                                                            if (sParam.Length == 8)
                                                            {
                                                                int num_cmd_x = (d * 16) + (j * 2);

                                                                try
                                                                {
                                                                    // The first actuator is enabled when the flag at 774
                                                                    // + 2*j is 0. Its name is at 415 + 46*j, and a blank
                                                                    // name gets the numbered CommRF label.
                                                                    k = int.Parse(riga.Substring(774 + (2 * j), 1));
                                                                }
                                                                catch
                                                                {
                                                                    k = 0;
                                                                }
                                                                if (k == 0)
                                                                {
                                                                    try
                                                                    {
                                                                        arrb2[num_cmd_x] = riga.Substring(415 + (46 * j), 12).Trim();
                                                                    }
                                                                    catch { }
                                                                    if (arrb2[num_cmd_x].Length <= 0)
                                                                    {
                                                                        arrb2[num_cmd_x] = String.Format("{0} {1}", GetLabel("CommRF"), num_cmd_x + 1);
                                                                    }
                                                                    arrb1[num_cmd_x] = true;
                                                                }

                                                                try
                                                                {
                                                                    // The digit at 414 + 46*j equal to 1 marks a second
                                                                    // actuator. It is enabled when its flag at 775 + 2*j
                                                                    // is 0, and its name is at 434 + 46*j. k is reused
                                                                    // for each of these digits, and the mode value read
                                                                    // earlier is not needed again after the check above.
                                                                    k = int.Parse(riga.Substring(414 + (46 * j), 1));
                                                                }
                                                                catch
                                                                {
                                                                    k = 0;
                                                                }

                                                                num_cmd_x++;

                                                                if (k == 1)
                                                                {
                                                                    try
                                                                    {
                                                                        k = int.Parse(riga.Substring(775 + (2 * j), 1));
                                                                    }
                                                                    catch
                                                                    {
                                                                        k = 0;
                                                                    }

                                                                    if (k == 0)
                                                                    {
                                                                        arrb2[num_cmd_x] = riga.Substring(434 + (46 * j), 12).Trim();
                                                                        if (arrb2[num_cmd_x].Length <= 0)
                                                                        {
                                                                            arrb2[num_cmd_x] = String.Format("{0} {1}", GetLabel("CommRF"), num_cmd_x + 1);
                                                                        }
                                                                        arrb1[num_cmd_x] = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // After the fourth module line, or at a comment
                                                // line, the section ends. End of file returns null
                                                // here as well.
                                                riga = fs.ReadLine();
                                                if (riga == null)
                                                {
                                                    fs.Close();
                                                    return null;
                                                }

                                                if (riga.Substring(0, 1) == ";")
                                                {
                                                    wait = true;
                                                    break;
                                                }
                                            }

                                            // Modules whose line was missing or absent keep the 0
                                            // to 0 range and a null prog array.
                                            dp.ModuliRF = arrb3;
                                            dp.AttuatoriProg = arrb1;
                                            dp.AttuatoriDescr = arrb2;

                                            arrb1 = null;
                                            arrb2 = null;
                                        }
                                        // Map section. The first character is parsed as the map
                                        // number of the first record; 0 means no map data, which
                                        // is the all-zero line SaveProgrammingFile writes for
                                        // empty maps. A non-digit there throws to the outer
                                        // handler and the load returns null.
                                        if (i == 73)
                                        {
                                            int j, piantina, k;

                                            if (short.Parse(riga.Substring(0, 1)) > 0) 
                                            {
                                                // One list per map for drawn objects and one for
                                                // sensitive areas. Each list stays null until its
                                                // first record and then grows by one element per
                                                // record through Array.Resize.
                                                ObjPiantina[][] objs_curr = new ObjPiantina[8][];
                                                ObjPiantina[][] objs_area = new ObjPiantina[8][];
                                                short param;

                                                for (j = 0; j < 8; j++)
                                                {
                                                    objs_curr[j] = null;
                                                    objs_area[j] = null;
                                                }
					
                                                // Records are read until a line shorter than 3
                                                // characters, a comment line or the end of file.
                                                while (riga.Length >= 3)
                                                {
                                                    if (riga.Substring(0, 1) == ";")
                                                    {
                                                        riga = "";
                                                    }
                                                    else
                                                    {
                                                        // Record layout: character 0 is the map number from
                                                        // 1 to 8, characters 1 to 3 the record id, and the
                                                        // fields follow. Map numbers outside 1 to 8 skip the
                                                        // record.
                                                        piantina = short.Parse(riga.Substring(0, 1));
                                                        if ((piantina > 0) && (piantina <= 8))
                                                        {
                                                            // Any parse error inside a record lands in the empty
                                                            // catch below, which drops only that record, and
                                                            // loading goes on with the next line.
                                                            try
                                                            {
                                                                param = short.Parse(riga.Substring(1, 3));
                                                                // Only ids that GlobalVar.isInEnum accepts for
                                                                // ID_DISEGNO are handled; any other id skips the
                                                                // record.
                                                                if (GlobalVar.isInEnum(typeof(ID_DISEGNO), param))
                                                                {
                                                                    String nommap = String.Empty;
                                                                    ID_DISEGNO id_disegno = (ID_DISEGNO)param;
                                                                    ObjType obj = new ObjType();

                                                                    obj.Id = TIPO_DISEGNO.Nessuno;

                                                                    switch (id_disegno)
                                                                    {
                                                                        // Wall: four 5-character numbers at indices 7, 12,
                                                                        // 17 and 22 become the two end points.
                                                                        case ID_DISEGNO.Muro:
                                                                            obj.Id = TIPO_DISEGNO.Muro;
                                                                            for (k=0;k<4;k++)
                                                                            {
                                                                                param = short.Parse(riga.Substring(7 + (k*5), 5));
                                                                                switch(k)
                                                                                {
                                                                                    case 0: obj.X1=param;break;
                                                                                    case 1: obj.Y1=param;break;
                                                                                    case 2: obj.X2=param;break;
                                                                                    case 3: obj.Y2=param;break;
                                                                                }
                                                                            }
                                                                            break;
                                                                        case ID_DISEGNO.Oggetto:
                                                                        case ID_DISEGNO.OggettoSensibile:
                                                                            // Characters 4 to 6 give the object's drawing type.
                                                                            // Five 5-character fields follow. Only Cancello and
                                                                            // Finestra keep a second point; every other type
                                                                            // copies X1 and Y1 into X2 and Y2, so it is drawn
                                                                            // from a single point. The fifth field, characters
                                                                            // 27 to 31, is the rotation.
                                                                            param = short.Parse(riga.Substring(4, 3));
                                                                            if (GlobalVar.isInEnum(typeof(TIPO_DISEGNO), param))
                                                                            {
                                                                                obj.Id = (TIPO_DISEGNO)param;
                                                                                if (obj.Id != TIPO_DISEGNO.Nessuno)
                                                                                {
                                                                                    for (k = 0; k < 5; k++)
                                                                                    {
                                                                                        param = short.Parse(riga.Substring(7 + (k * 5), 5));
                                                                                        switch (k)
                                                                                        {
                                                                                            case 0: obj.X1 = param; break;
                                                                                            case 1: obj.Y1 = param; break;
                                                                                            case 2: 
                                                                                                if ((obj.Id == TIPO_DISEGNO.Cancello) || (obj.Id == TIPO_DISEGNO.Finestra)) { obj.X2 = param; } else { obj.X2 = obj.X1; };
                                                                                                break;
                                                                                            case 3:
                                                                                                if ((obj.Id == TIPO_DISEGNO.Cancello) || (obj.Id == TIPO_DISEGNO.Finestra)) { obj.Y2 = param; } else { obj.Y2 = obj.Y1; };
                                                                                                break;
                                                                                            case 4: obj.Rotation = param; break;
                                                                                        }
                                                                                    }
                                                                                    if (id_disegno == ID_DISEGNO.OggettoSensibile)
                                                                                    {
                                                                                        try
                                                                                        {
                                                                                            // A sensitive object also carries a 3-digit zone,
                                                                                            // command and area number at indices 32, 35 and 38.
                                                                                            // Each of them falls back to 0 on its own when
                                                                                            // unreadable, without dropping the record.
                                                                                            obj.Zone = byte.Parse(riga.Substring(32, 3));
                                                                                        }
                                                                                        catch
                                                                                        {
                                                                                            obj.Zone = 0x00;
                                                                                        }

                                                                                        try
                                                                                        {
                                                                                            obj.Command = byte.Parse(riga.Substring(35, 3));
                                                                                        }
                                                                                        catch
                                                                                        {
                                                                                            obj.Command = 0x00;
                                                                                        }

                                                                                        try
                                                                                        {
                                                                                            obj.AreaSensibile = byte.Parse(riga.Substring(38, 3));
                                                                                        }
                                                                                        catch
                                                                                        {
                                                                                            obj.AreaSensibile = 0x00;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            break;
                                                                        // Sensitive area: a rectangle given by the same four
                                                                        // coordinate fields as a wall.
                                                                        case ID_DISEGNO.AreaSensibile:
                                                                            obj.Id = TIPO_DISEGNO.AreaSensibile;
                                                                            for (k = 0; k < 4; k++)
                                                                            {
                                                                                param = short.Parse(riga.Substring(7 + (k * 5), 5));
                                                                                switch (k)
                                                                                {
                                                                                    case 0: obj.X1 = param; break;
                                                                                    case 1: obj.Y1 = param; break;
                                                                                    case 2: obj.X2 = param; break;
                                                                                    case 3: obj.Y2 = param; break;
                                                                                }
                                                                            }
                                                                            break;
                                                                        case ID_DISEGNO.DescrizioneMappa:
                                                                            // The map name is everything from index 4 on, which
                                                                            // is where SaveProgrammingFile writes it.
                                                                            if (riga.Length > 3)
                                                                            {
                                                                                nommap = riga.Substring(4);
                                                                            }
                                                                            break;
                                                                    }

                                                                    // The map number becomes zero-based here. Areas join
                                                                    // the area list whatever their content. Other
                                                                    // records join the object list only when a drawing
                                                                    // type was set, so an object with type Nessuno, or
                                                                    // with an unaccepted type, is dropped.
                                                                    piantina--;
                                                                    if (id_disegno == ID_DISEGNO.DescrizioneMappa)
                                                                    {
                                                                        dp.NomePiantina[piantina] = nommap;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (id_disegno == ID_DISEGNO.AreaSensibile)
                                                                        {
                                                                            if (objs_area[piantina] == null)
                                                                            {
                                                                                objs_area[piantina] = new ObjPiantina[1];
                                                                                objs_area[piantina][0].obj = obj;
                                                                            }
                                                                            else
                                                                            {
                                                                                Array.Resize(ref objs_area[piantina], objs_area[piantina].Length + 1);
                                                                                objs_area[piantina][objs_area[piantina].Length - 1].obj = obj;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (obj.Id != TIPO_DISEGNO.Nessuno)
                                                                            {
                                                                                if (objs_curr[piantina] == null)
                                                                                {
                                                                                    objs_curr[piantina] = new ObjPiantina[1];
                                                                                    objs_curr[piantina][0].obj = obj;
                                                                                }
                                                                                else
                                                                                {
                                                                                    Array.Resize(ref objs_curr[piantina], objs_curr[piantina].Length + 1);
                                                                                    objs_curr[piantina][objs_curr[piantina].Length - 1].obj = obj;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }

                                                        // Unlike the other sections, end of file here ends
                                                        // the section without failing the load: the outer
                                                        // loop then reads null, stops, and dp is returned.
                                                        riga = fs.ReadLine();
                                                        if (riga == null)
                                                        {
                                                            wait = true;
                                                            break;
                                                        }
                                                        if (riga.Substring(0, 1) == ";")
                                                        {
                                                            wait = true;
                                                            break;
                                                        }
                                                    }
                                                }

                                                // Layer 0 of the DataProgramming indexer receives
                                                // the drawn objects and layer 1 the areas.
                                                // loadObjPiantina and SaveProgrammingFile read the
                                                // same two layers. A map without records gets null.
                                                j = 0;
                                                for (piantina = 0; piantina < 8; piantina++)
                                                {
                                                    dp[j, piantina] = objs_curr[piantina];
                                                }
                                                j = 1;
                                                for (piantina = 0; piantina < 8; piantina++)
                                                {
                                                    dp[j, piantina] = objs_area[piantina]; 
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any comment line outside the record loops starts a new
                                        // comment block.
                                        wait = true;
                                    }
                                }
                                else
                                {
                                    // An empty line also closes a comment block, so blank
                                    // separators between sections count the same as data lines.
                                    if (wait) { i++; wait = false; }
                                }
                            }
                            // Reached at the end of file. Sections the file did not contain keep
                            // whatever DataProgramming holds for them by default.
                            fs.Close();

                            return dp;
                        }
                        else
                        {
                            fs.Close();
                        }
                    }
                    catch(Exception exc)
                    {
                       // The reader is closed before logging; the method then falls through to
                       // return null.
                       if (fs != null) { fs.Close(); }
                       msglog(exc); 
                    }
                }
            }
            catch(Exception exc)
            {
                msglog(exc); 
            }

            return null;
        }

        /// <summary>
        /// Reloads file_prog into dp, corrects its zone flags and refreshes dp_backup. Returns
        /// false when file_prog is null, or when loading fails and no earlier dp exists. When
        /// loading fails but a dp already exists, that dp is kept, checked and backed up, and true
        /// is returned.
        /// </summary>
        private Boolean LoadFileAMI() {
            if (file_prog != null)
            {
                DataProgramming new_dp = LoadProgrammingFile();
                // A failed load leaves the current dp untouched instead of replacing it with null.
                if (new_dp != null) { dp = new_dp; }

                if (dp == null) return false;

                // The zone flags are adjusted before the CopyFrom between dp_backup and dp, so that
                // copy works on the checked flags.
                checkProgrammingFile();

                // A new DataProgramming object is filled, so dp_backup never shares the instance
                // held in dp.
                dp_backup = new DataProgramming();
                dp_backup.CopyFrom(dp);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears ZoneProg flags for zones whose module is absent or has the zone switched off,
        /// clears triple flags on RF zones, and turns on the zone that a triple zone drives. It
        /// reads ModuliRF, ZoneTripl, ZoneProg, ZoneTastiera and ModuliEspansione from dp, so all
        /// of them must be set. It only clears programmed flags, except for the triple rule, which
        /// sets them.
        /// </summary>
        private void checkProgrammingFile()
        {
            // Owner table: entry z - 1 holds the 1-based number of the RF module covering zone z,
            // or 0. Example: module 0 with range 0x11 to 0x18 puts 1 in entries 16 to 23. Where
            // ranges overlap, the higher module index wins because it is written last.
            Byte[] ModProgRF = new Byte[64];
            for (byte i = 0; i < 4; i++)
            {
                if (dp.ModuliRF[i].zona1 > 0 && dp.ModuliRF[i].zona2 > 0)
                {
                    for (int j = dp.ModuliRF[i].zona1; j <= dp.ModuliRF[i].zona2; j++)
                    {
                        ModProgRF[j - 1] = (byte)(i + 1);
                    }
                }
            }
            // First 8 zones: a zone owned by an RF module loses its triple flag and stays
            // programmed only if the module's prog flag for it is set. The zone index can be used
            // directly as the prog index because every table range covering zones 1 to 8 starts at
            // zone 1.
            for (int i = 0; i < 8; i++)
            {
                if (ModProgRF[i] > 0)
                {
                    dp.ZoneTripl[i] = false;
                    int j = ModProgRF[i] - 1;
                    if (!dp.ModuliRF[j].prog[i])
                    {
                        dp.ZoneProg[i] = false;
                    }
                }
            }
            for (int i = 8; i < 64; i++)
            {
                // Triple rule: triple flag j (0 to 7) switches on zone index j + 16. Example:
                // ZoneTripl[2] sets ZoneProg[18] while i = 10. This runs for i from 8 to 15,
                // before i reaches 16 to 23, so the zones it turns on still pass the checks below.
                // A zone from 8 to 15 whose matching triple flag is set skips its own RF and
                // expansion check.
                if ((i < 16) && (dp.ZoneTripl[i - 8]))
                {
                    dp.ZoneProg[i + 8] = true;
                }
                else if ((i >= 16) && (i < 23))
                {
                    // Zone indices 16 to 22 are left as they are when their keyboard flag is set;
                    // otherwise they get the same RF or expansion check as the other zones.
                    if (!dp.ZoneTastiera[i - 16])
                    {
                        if (ModProgRF[i] > 0)
                        {
                            int j = ModProgRF[i] - 1;
                            // The prog index is the zone's offset from the start of the module
                            // range. Example: range 17 to 24 and i = 20 read prog[4].
                            if (!dp.ModuliRF[j].prog[i + 1 - dp.ModuliRF[j].zona1])
                            {
                                dp.ZoneProg[i] = false;
                            }
                        }
                        else
                        {
                            // Expansion module for zones without an RF owner: (i / 8) - 1 maps
                            // indices 8 to 15 to module 0, 16 to 23 to module 1, and 56 to 63 to
                            // module 6, which covers the seven flags of section 1.
                            int j = (i / 8) - 1;
                            if (!dp.ModuliEspansione[j])
                            {
                                dp.ZoneProg[i] = false;
                            }
                        }
                    }
                }
                else if ((i < 16) || (i >= 23))
                {
                    if (ModProgRF[i] > 0)
                    {
                        int j = ModProgRF[i] - 1;
                        if (!dp.ModuliRF[j].prog[i + 1 - dp.ModuliRF[j].zona1])
                        {
                            dp.ZoneProg[i] = false;
                        }
                    }
                    else
                    {
                        int j = (i / 8) - 1;
                        if (!dp.ModuliEspansione[j])
                        {
                            dp.ZoneProg[i] = false;
                        }

                    }
                }
            }
        }

       /// <summary>
       /// Rebuilds the whole file in memory. Every line is copied with the loader's comment-block
       /// counting, except section 73, which is generated from dp's maps. The result is then
       /// written to a temporary file that replaces file_prog. Nothing is written if file_prog does
       /// not exist.
       /// </summary>
       private void SaveProgrammingFile()
        {
            try
            {
                if (File.Exists(file_prog))
                {
                    StreamReader fs = null;
                    string riga = "";
                    string temp;
                    int i = 0;

                    try
                    {
                        fs = new StreamReader(file_prog, Encoding.GetEncoding("iso-8859-1"));
                        // The header line is copied first and is never counted as part of a
                        // section.
                        riga = fs.ReadLine() + "\r\n";

                        Boolean wait = false;

                        while ((temp = fs.ReadLine()) != null)
                        {
                            if (temp.Length > 0)
                            {
                                if (temp.Substring(0, 1) != ";")
                                {
                                    if (wait) { i++; wait = false; }
                                    if (i == 73)
                                    {
                                        // With map data, all 8 maps are written in order, each as
                                        // a name record followed by its objects. After that come
                                        // the areas of every map, each passed its index in the
                                        // list. get_lenght and the per-map counts decide what is
                                        // emitted.
                                        if (dp.get_lenght() > 0)
                                        {
                                            for (Byte piantina = 0; piantina < 8; piantina++)
                                            {
                                                // Name record: map digit, the id written as the
                                                // three digits 005, then the name. Example: map 3
                                                // named Piano becomes 3005Piano. The loader reads
                                                // the name back from index 4.
                                                riga += string.Format("{0:d1}{1:d3}{2}{3}", piantina+1, 5, dp.NomePiantina[piantina], "\r\n");
                                                if (dp.get_objs_lenght(piantina) > 0)
                                                {
                                                    for (int j = 0; j < dp.get_objs_lenght(piantina); j++)
                                                    {
                                                        // Objects come from objsp layer 0 and areas from
                                                        // layer 1, the layers the loader fills through the
                                                        // indexer. Every record ends with a dot and CRLF.
                                                        temp = dp.objsp[0][piantina][j].Serialize((byte)(piantina+1));
                                                        riga += string.Format("{0}{1}", temp, ".\r\n");
                                                    }
                                                }
                                            }
                                            for (Byte piantina = 0; piantina < 8; piantina++)
                                            {
                                                if (dp.get_areas_lenght(piantina) > 0)
                                                {
                                                    for (byte j = 0; j < dp.get_areas_lenght(piantina); j++)
                                                    {
                                                        temp = dp.objsp[1][piantina][j].Serialize((byte)(piantina + 1), j);
                                                        riga += string.Format("{0}{1}", temp, ".\r\n");
                                                    }
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // With no map data a single zero line is written; on
                                            // the next load its leading 0 makes the loader skip
                                            // the section.
                                            riga += "00000000000000000000000000000000000000000.\r\n";
                                        }

                                        // The old records of the section are skipped up to the
                                        // next comment line, which is kept and arms wait.
                                        while ((temp = fs.ReadLine()) != null)
                                        {
                                            if (temp.Substring(0, 1) == ";")
                                            {
                                                riga += string.Format("{0}{1}", temp, "\r\n");
                                                wait = true;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Lines outside the map section are copied unchanged, but
                                        // always with CRLF endings.
                                        riga += string.Format("{0}{1}", temp, "\r\n");
                                    }
                                }
                                else
                                {
                                    wait = true;
                                    riga += string.Format("{0}{1}", temp, "\r\n");
                                }
                            }
                            else
                            {
                                // Empty lines are kept and move the section counter exactly as
                                // they do in the loader, so the section numbers stay aligned with
                                // LoadProgrammingFile.
                                riga += string.Format("{0}", "\r\n");                                
                                if (wait) { i++; wait = false; }
                            }
                        }
                        fs.Close();

                        if (riga.Length > 0)
                        {
                            try
                            {
                                // Reading has finished and the reader is closed. The new file is
                                // written beside the old one, which is replaced only once the
                                // writing has succeeded.
                                string nuovo = file_prog + ".tmp";
                                StreamWriter fw = new StreamWriter(nuovo, false, Encoding.GetEncoding("iso-8859-1"));
                                try
                                {
                                    fw.Write(riga);
                                    fw.Flush();
                                }
                                finally
                                {
                                    fw.Close();
                                }
                                File.Delete(file_prog);
                                File.Move(nuovo, file_prog);
                            }
                            catch (Exception e) { msglog(e); }
                        }
                    }
                    catch (Exception e)
                    {
                        if (fs != null) { fs.Close(); }
                        msglog(e);
                    }
                }

                // These two calls sit outside the inner handlers, so they run whether or not the
                // file existed and whether or not the write succeeded, leaving dp_backup copied
                // from dp in every case that reaches them.
                dp_backup.CopyFrom(dp);
                CheckDataProgrammingChange();
            }
            catch (Exception e) {
                msglog(e);
            }
        }

        /// <summary>
        /// Rebuilds the panel for map ipiantina: it sets the name box and the toolbars for the
        /// current mode, clears PnlJalsavo, and adds the map's objects and areas as drawObject and
        /// viewObject allow. The name is read with the iPiantina field and the objects with the
        /// parameter; LoadMap and Undo both pass the field's value.
        /// </summary>
        private void loadObjPiantina(int ipiantina)
        {
            ToolTextBoxStripMap.Text = dp.NomePiantina[iPiantina];
            
            // Object mode shows the objects toolbar. Button 1 is enabled only outside
            // administratorTool, and its label shows the viewObject state.
            if (drawObject == true)
            {
                if (administratorTool == false) { ToolComboBoxStripBt1.Enabled = true; }
                StripOggetti.Visible = true;
                StripAreeS.Visible = false;
                ToolComboBoxStripBt1.Text = (viewObject) ? GetLabel("ToolComboBoxStripBt1n") : GetLabel("ToolComboBoxStripBt1");
            }
            else
            {
                // In area mode, an administrator only gets the label for the other view state.
                // Everyone else has viewObject forced to true and button 1 disabled, so objects
                // stay visible while areas are edited.
                if (administratorTool == true)
                {
                    ToolComboBoxStripBt1.Text = (viewObject) ? GetLabel("ToolComboBoxStripBt3n") : GetLabel("ToolComboBoxStripBt3");
                }
                else
                {
                    viewObject = true;
                    ToolComboBoxStripBt1.Enabled = false;
                    ToolComboBoxStripBt1.Text = (viewObject) ? GetLabel("ToolComboBoxStripBt1n") : GetLabel("ToolComboBoxStripBt1");
                }
                StripOggetti.Visible = false;
                // The areas toolbar takes the place and size of the hidden objects toolbar, so the
                // two appear in the same spot.
                StripAreeS.Location = StripOggetti.Location;
                StripAreeS.Size = StripOggetti.Size;
                StripAreeS.Visible = true;
            }
            ToolComboBoxStripBt2.Text = GetLabel("ToolComboBoxStripBt2");
            ToolComboBoxStripBt4.Text = GetLabel("ToolComboBoxStripBt4");
            ToolComboBoxStripBt5.Text = (drawObject) ? GetLabel("ToolComboBoxStripBt5") : GetLabel("ToolComboBoxStripBt5bis");
            ToolComboBoxStripBt6.Text = GetLabel("ToolComboBoxStripBt6");
            // All panel objects are removed first, so switching maps or modes never keeps objects
            // from the previous view.
            PnlJalsavo.DeleteAllObjs();

            // Pass 0 reads the drawn-object layer and pass 1 the area layer, with counts from
            // get_objs_lenght and get_areas_lenght.
            for (int t=0;t<2;t++)
            {
                int len = 0;
                if (t == 0) { len = dp.get_objs_lenght(ipiantina); } else { len = dp.get_areas_lenght(ipiantina); }

                if (len > 0)
                {
                    ObjPiantina[] objs = dp[t, ipiantina];
                    for (int j = 0; j < len; j++)
                    {
                        if (objs[j].obj.Id != TIPO_DISEGNO.Nessuno)
                        {
                            // Filter: in object mode, non-area objects are always shown and areas
                            // only when viewObject is set; in area mode, areas are always shown
                            // and other objects only when viewObject is set.
                            if ((drawObject == true && ((objs[j].obj.Id != TIPO_DISEGNO.AreaSensibile) || (objs[j].obj.Id == TIPO_DISEGNO.AreaSensibile) && (viewObject == true))) ||
                                (drawObject == false && ((objs[j].obj.Id == TIPO_DISEGNO.AreaSensibile) || ((objs[j].obj.Id != TIPO_DISEGNO.AreaSensibile) && (viewObject == true)))))
                            {
                                // Areas are added with drawObj 1 and only their two corners. Other
                                // objects are added with drawObj 0, followed by their zone,
                                // command, area number and rotation through the ProgSelObjs and
                                // RotateSelObjs calls.
                                if (objs[j].obj.Id == TIPO_DISEGNO.AreaSensibile)
                                {
                                    PnlJalsavo.drawObj = 1;
                                    PnlJalsavo.AddObjsOrgSize(TIPO_DISEGNO.AreaSensibile, new PointF(objs[j].obj.X1, objs[j].obj.Y1), new PointF(objs[j].obj.X2, objs[j].obj.Y2));
                                }
                                else
                                {
                                    PnlJalsavo.drawObj = 0;
                                    PnlJalsavo.AddObjsOrgSize(objs[j].obj.Id, new PointF(objs[j].obj.X1, objs[j].obj.Y1), new PointF(objs[j].obj.X2, objs[j].obj.Y2));
                                    PnlJalsavo.ProgSelObjs(0, objs[j].obj.Zone);
                                    PnlJalsavo.ProgSelObjs(1, objs[j].obj.Command);
                                    PnlJalsavo.ProgSelObjs(2, objs[j].obj.AreaSensibile);
                                    PnlJalsavo.RotateSelObjs(objs[j].obj.Rotation);
                                }
                            }
                        }
                    }
                }
            }

            // The selection is cleared and drawObj is restored to match the mode: 0 for objects, 1
            // for areas.
            PnlJalsavo.objSel = -1; 
            if (drawObject == true) { PnlJalsavo.drawObj = 0; } else { PnlJalsavo.drawObj = 1; }
            viewObjSel(false); 
        }

        /// <summary>
        /// Redraws only when the map index changes; Undo calls loadObjPiantina directly to force a
        /// redraw of the same map.
        /// </summary>
        private void LoadMap(Byte iMap)
        {
            if (iMap != iPiantina)
            {
                iPiantina = iMap;
                loadObjPiantina(iMap);
            }
        }

        private void ToolComboBoxStripMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox tlsCmbo = (ToolStripComboBox)sender;

            // The first 8 Select menu items are taken to match the combo entries in order; exactly
            // one of them ends up checked.
            for (int i = 0; i < 8; i++)
            {
                ((ToolStripMenuItem)MnuSelect.DropDownItems[i]).Checked = false;
            }
            ((ToolStripMenuItem)MnuSelect.DropDownItems[tlsCmbo.SelectedIndex]).Checked = true;
            LoadMap((Byte)tlsCmbo.SelectedIndex);
        }

        /// <summary>
        /// The menu item's Tag must hold a boxed int. Setting SelectedIndex to a new value raises
        /// SelectedIndexChanged, which updates the check marks and loads the map; choosing the map
        /// already shown raises nothing.
        /// </summary>
        private void selezionaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tlsMnuItm = (ToolStripMenuItem)sender;
            ToolComboBoxStripMap.SelectedIndex = (int)tlsMnuItm.Tag;
        }

        /// <summary>
        /// The toolbar button reuses the menu handler, so both share the same checks and
        /// confirmation.
        /// </summary>
        private void TSButtonUndo_Click(object sender, EventArgs e)
        {
            MnuAnnulla.PerformClick();
        }

       /// <summary>
       /// Undo works only while the tr thread is absent or finished, and only after bParamChanged
       /// is set. Redraw is paused while the confirmation box is open. On Yes, the file is
       /// reloaded, the current map redrawn and the change state checked again; if the reload
       /// fails, nothing is redrawn.
       /// </summary>
       private void MnuAnnulla_Click(object sender, EventArgs e)
        {
            if (tr == null || tr.IsAlive == false)
            {
                if (bParamChanged == true)
                {
                    PnlJalsavo.RedrawEnable = false;
                    DialogResult rslt = MessageBox.Show(GetLabel("MsgUndo"), GetLabel("MsgAdvice"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    PnlJalsavo.RedrawEnable = true;

                    if (rslt == DialogResult.Yes)
                    {
                        if (LoadFileAMI()) { loadObjPiantina(iPiantina); CheckDataProgrammingChange(); }
                    }
                }
            }
        }
    }
}
