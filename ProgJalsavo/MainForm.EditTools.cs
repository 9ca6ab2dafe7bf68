/*
 * Supports editing the drawing objects shown in PnlJalsavo. The two toolbar click handlers choose
 * which object type a new drawing creates by setting idObj. The mouse-down and mouse-up handlers
 * start and finish moving or resizing the selected object through idObjMove, idObjResize, x2y2Obj
 * and the shared m_point1/m_point2 fields. RotateSelPorta rotates or mirrors the selected object
 * by rewriting its Rotation bit flags, and Cancella_Click deletes it and renumbers references to a
 * deleted AreaSensibile. After each change the panel's object is copied into or removed from dp
 * and CheckDataProgrammingChange is called; every handler does nothing while the thread tr is
 * alive.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ProgJalsavo
{ 
    public partial class MainForm : Form
    {
						/// <summary>
						/// Rotates or mirrors the selected object. For a Porta, iborder picks the
						/// operation: 1 comes from Rotate_Click, 2 from MirrorV_Click and 4 from
						/// MirrorO_Click, while PnlJalsavo_MouseDown passes the clicked border
						/// index, so 3 can only come from a click. Rotation is handled as bit flags
						/// 1, 2, 4 and 8. Each case first offsets both draw points by the same
						/// amount, so the object shifts without changing size, and then writes the
						/// new Rotation. For any other iborder value a door is left unchanged but
						/// is still stored and marked as changed.
						/// </summary>
						void RotateSelPorta(byte iborder)
        {

            // With no selection (objSel is -1) the method does nothing at all, including the final
            // viewObjSel call.
            if (PnlJalsavo.objSel >= 0)
            {
                if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Porta)
                {
                    // iborder 1 splits on bit 4: with bit 4 set it branches on bit 2, and with bit
                    // 4 clear it branches on bit 1. Each leaf copies DrawPoint1 and DrawPoint2
                    // into m_point1 and m_point2, offsets them, calls MoveSelObjs and then
                    // RotateSelObjs.
                    if (iborder == 1)
                    {
                        if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 4) > 0)
                        {
                            // With bits 4 and 2 set, the door shifts 19 units left, plus one unit
                            // down when bit 8 is clear. The new value keeps only bit 8, so
                            // Rotation 6 (4|2) becomes 0 and 14 becomes 8.
                            if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 2) > 0)
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                // Offsets are in unzoomed units: the factor is multiplied by
                                // ZoomSetting. At ZoomSetting 1.5, a 19 becomes 28.5.
                                m_point1.X -= 19 * PnlJalsavo.ZoomSetting;
                                m_point2.X -= 19 * PnlJalsavo.ZoomSetting;

                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) == 0)
                                {
                                    m_point1.Y += PnlJalsavo.ZoomSetting;
                                    m_point2.Y += PnlJalsavo.ZoomSetting;
                                }

                                // MoveSelObjs runs before RotateSelObjs, so the offsets are always
                                // applied to the points the door had before the rotation.
                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);

                                PnlJalsavo.RotateSelObjs((short)(PnlJalsavo[PnlJalsavo.objSel].Rotation & 8));
                            }
                            else
                            {
                                // With bit 4 set and bit 2 clear, the door shifts 19 units down if
                                // bit 8 is set, or 1 left and 20 down otherwise. The new value is
                                // bit 8 plus bit 1, so 4 becomes 1 and 12 becomes 9.
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                {
                                    m_point1.Y += 19 * PnlJalsavo.ZoomSetting;
                                    m_point2.Y += 19 * PnlJalsavo.ZoomSetting;
                                }
                                else
                                {
                                    m_point1.X -= 1 * PnlJalsavo.ZoomSetting;
                                    m_point2.X -= 1 * PnlJalsavo.ZoomSetting;
                                    m_point1.Y += 20 * PnlJalsavo.ZoomSetting;
                                    m_point2.Y += 20 * PnlJalsavo.ZoomSetting;
                                }

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                // Adding 1 works the same as OR-ing it in, because the masked
                                // value is only ever 0 or 8.
                                PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) + 1));
                            }
                        }
                        else
                        {
                            // With bit 4 clear and bit 1 set, the door shifts about 20 units right
                            // and 19 to 20 units up. Then bit 8 is toggled and bits 4 and 2 are
                            // set, while bit 1 is kept: 1 becomes (1^8)|4|2 = 15, and 9 becomes 7.
                            if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 1) > 0)
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                {
                                    m_point1.X += 18 * PnlJalsavo.ZoomSetting;
                                    m_point2.X += 18 * PnlJalsavo.ZoomSetting;
                                    m_point1.Y -= 20 * PnlJalsavo.ZoomSetting;
                                    m_point2.Y -= 20 * PnlJalsavo.ZoomSetting;
                                }
                                else
                                {
                                    m_point1.X += 20 * PnlJalsavo.ZoomSetting;
                                    m_point2.X += 20 * PnlJalsavo.ZoomSetting;
                                    m_point1.Y -= 19 * PnlJalsavo.ZoomSetting;
                                    m_point2.Y -= 19 * PnlJalsavo.ZoomSetting;
                                }

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation ^ 8) | 4 | 2));
                            }
                            else
                            {
                                // With bits 4 and 1 both clear, the door only moves one unit:
                                // right when bit 8 is clear, up when it is set. Then bit 8 is
                                // toggled and bit 4 is set, so 0 becomes 12 and 8 becomes 4.
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) == 0)
                                {
                                    m_point1.X += PnlJalsavo.ZoomSetting;
                                    m_point2.X += PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                }
                                else
                                {
                                    m_point1.Y -= PnlJalsavo.ZoomSetting;
                                    m_point2.Y -= PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                }

                                PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation ^ 8) | 4));
                            }
                        }
                    }

                    // For iborder 2, a door with bit 4 clear only has bit 8 toggled and is nudged
                    // one unit. A door with bit 4 set moves 19 to 20 units horizontally, has bit 2
                    // flipped, keeps bit 4 and loses bit 1.
                    if (iborder == 2)
                    {
                        if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 4) == 0)
                        {
                            // Rotation is read again below rather than kept in a local, so the
                            // direction of the later one-unit nudge depends on the bit 8 value
                            // this call leaves behind.
                            PnlJalsavo.RotateSelObjs((short)(PnlJalsavo[PnlJalsavo.objSel].Rotation ^ 8));
                        }

                        if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 4) > 0)
                        {
                            m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                            m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                            // When bit 2 is cleared, the door moves left 20 units if bit 8 is set,
                            // and otherwise 19 (plus one down if bit 1 is set). The result is (R &
                            // 8) | 4, so 7 becomes 4 and 15 becomes 12.
                            if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 2) > 0)
                            {
                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 1) > 0)
                                {
                                    if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                    {
                                        m_point1.X -= 20 * PnlJalsavo.ZoomSetting;
                                        m_point2.X -= 20 * PnlJalsavo.ZoomSetting;
                                    }
                                    else
                                    {
                                        m_point1.X -= 19 * PnlJalsavo.ZoomSetting;
                                        m_point2.X -= 19 * PnlJalsavo.ZoomSetting;

                                        m_point1.Y += 1 * PnlJalsavo.ZoomSetting;
                                        m_point2.Y += 1 * PnlJalsavo.ZoomSetting;
                                    }
                                }
                                else
                                {
                                    if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                    {
                                        m_point1.X -= 20 * PnlJalsavo.ZoomSetting;
                                        m_point2.X -= 20 * PnlJalsavo.ZoomSetting;
                                    }
                                    else
                                    {
                                        m_point1.X -= 19 * PnlJalsavo.ZoomSetting;
                                        m_point2.X -= 19 * PnlJalsavo.ZoomSetting;
                                    }
                                }

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) | 4));
                            }
                            else
                            {
                                // When bit 2 is set, the door moves right 20 units if bit 1 or bit
                                // 8 is set, and otherwise 19. The result is (R & 8) | 4 | 2, so 4
                                // becomes 6 and 13 becomes 14.
                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 1) > 0)
                                {
                                    m_point1.X += 20 * PnlJalsavo.ZoomSetting;
                                    m_point2.X += 20 * PnlJalsavo.ZoomSetting;
                                }
                                else if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                {
                                    m_point1.X += 20 * PnlJalsavo.ZoomSetting;
                                    m_point2.X += 20 * PnlJalsavo.ZoomSetting;
                                }
                                else
                                {
                                    m_point1.X += 19 * PnlJalsavo.ZoomSetting;
                                    m_point2.X += 19 * PnlJalsavo.ZoomSetting;
                                }

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) | 4 | 2));
                            }
                        }
                        else
                        {
                            // This branch sets no new Rotation because bit 8 was already toggled
                            // above. It only nudges the door one unit: right when bit 8 is set,
                            // left when it is clear, whatever bit 1 holds.
                            if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 1) > 0)
                            {
                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                {
                                    m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                    m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                    m_point1.X += PnlJalsavo.ZoomSetting;
                                    m_point2.X += PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                }
                                else
                                {
                                    m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                    m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                    m_point1.X -= PnlJalsavo.ZoomSetting;
                                    m_point2.X -= PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                }
                            }
                            else if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                m_point1.X += PnlJalsavo.ZoomSetting;
                                m_point2.X += PnlJalsavo.ZoomSetting;

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                            }
                            else
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                m_point1.X -= PnlJalsavo.ZoomSetting;
                                m_point2.X -= PnlJalsavo.ZoomSetting;

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                            }
                        }
                    }

                    // Ignoring bit 8, iborder 3 steps the low bits through the cycle 0 → 6 (right
                    // 19) → 1 (left 19, down 19) → 4 (up 19) → 0 (no move). Over a full cycle the
                    // offsets add up to zero, so the door ends where it started.
                    if (iborder == 3)
                    {
                        if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 4) > 0)
                        {
                            if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 2) > 0)
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                m_point1.X -= 19 * PnlJalsavo.ZoomSetting;
                                m_point2.X -= 19 * PnlJalsavo.ZoomSetting;
                                m_point1.Y += 19 * PnlJalsavo.ZoomSetting;
                                m_point2.Y += 19 * PnlJalsavo.ZoomSetting;

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) | 1));
                            }
                            else
                            {
                                // When bit 4 is set alone, the low bits are cleared without any
                                // move, which closes the cycle back to 0.
                                PnlJalsavo.RotateSelObjs((short)(PnlJalsavo[PnlJalsavo.objSel].Rotation & 8));
                            }
                        }
                        else
                        {
                            if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 1) > 0)
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                m_point1.Y -= 19 * PnlJalsavo.ZoomSetting;
                                m_point2.Y -= 19 * PnlJalsavo.ZoomSetting;

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) | 4));
                            }
                            else
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                m_point1.X += 19 * PnlJalsavo.ZoomSetting;
                                m_point2.X += 19 * PnlJalsavo.ZoomSetting;

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) | 4 | 2));
                            }
                        }
                    }
                    // For iborder 4, bit 8 is toggled first only when bit 4 is set. Rotation is
                    // then read again, and since toggling bit 8 leaves bit 4 unchanged, that path
                    // still goes to the one-unit nudges below.
                    if (iborder == 4)
                    {
                        if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 4) > 0)
                        {
                            PnlJalsavo.RotateSelObjs((short)(PnlJalsavo[PnlJalsavo.objSel].Rotation ^ 8));
                        }

                        // With bit 4 clear, the door shifts 19 units vertically. If bit 1 is set
                        // it moves up and keeps only bit 8, so 3 becomes 0 and 9 becomes 8. If bit
                        // 1 is clear it moves down and bit 1 is set (plus bit 2 when bit 8 is
                        // clear), so 0 becomes 3 and 8 becomes 9.
                        if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 4) == 0)
                        {
                            m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                            m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                            if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 1) > 0)
                            {
                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                {
                                    m_point1.Y -= 19 * PnlJalsavo.ZoomSetting;
                                    m_point2.Y -= 19 * PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                    PnlJalsavo.RotateSelObjs((short)(PnlJalsavo[PnlJalsavo.objSel].Rotation & 8));
                                }
                                else
                                {
                                    m_point1.Y -= 19 * PnlJalsavo.ZoomSetting;
                                    m_point2.Y -= 19 * PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                    PnlJalsavo.RotateSelObjs((short)(PnlJalsavo[PnlJalsavo.objSel].Rotation & 8));
                                }
                            }
                            else
                            {
                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                {
                                    m_point1.Y += 19 * PnlJalsavo.ZoomSetting;
                                    m_point2.Y += 19 * PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                    PnlJalsavo.RotateSelObjs((short)(PnlJalsavo[PnlJalsavo.objSel].Rotation | 1));
                                }
                                else
                                {
                                    m_point1.Y += 19 * PnlJalsavo.ZoomSetting;
                                    m_point2.Y += 19 * PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                    PnlJalsavo.RotateSelObjs((short)((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) | 2 | 1));
                                }
                            }
                        }
                        else
                        {
                            // With bit 4 set, the already-toggled bit 8 picks the direction of a
                            // one-unit nudge. The nudge is diagonal when bit 2 is set and vertical
                            // when it is clear.
                            if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 2) > 0)
                            {
                                if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                                {
                                    m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                    m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                    m_point1.X += PnlJalsavo.ZoomSetting;
                                    m_point2.X += PnlJalsavo.ZoomSetting;

                                    m_point1.Y += PnlJalsavo.ZoomSetting;
                                    m_point2.Y += PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                }
                                else
                                {
                                    m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                    m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                    m_point1.X -= PnlJalsavo.ZoomSetting;
                                    m_point2.X -= PnlJalsavo.ZoomSetting;

                                    m_point1.Y -= PnlJalsavo.ZoomSetting;
                                    m_point2.Y -= PnlJalsavo.ZoomSetting;

                                    PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                                }
                            }
                            else if ((PnlJalsavo[PnlJalsavo.objSel].Rotation & 8) > 0)
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                m_point1.Y += PnlJalsavo.ZoomSetting;
                                m_point2.Y += PnlJalsavo.ZoomSetting;

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                            }
                            else
                            {
                                m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                                m_point1.Y -= PnlJalsavo.ZoomSetting;
                                m_point2.Y -= PnlJalsavo.ZoomSetting;

                                PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                            }
                        }

                    }

                    // Copies the updated panel object back into dp at [drawObj, iPiantina], index
                    // objSel, so the stored data matches the panel. CheckDataProgrammingChange
                    // then records that a change was made.
                    dp[PnlJalsavo.drawObj, iPiantina][PnlJalsavo.objSel].obj = PnlJalsavo[PnlJalsavo.objSel];
                    CheckDataProgrammingChange();
                }
                else
                {
                    // Objects that are not doors never rotate if their Id is Nessuno or
                    // AreaSensibile, and the rest rotate only when Zone or Command is positive.
                    // Otherwise nothing is stored and only viewObjSel runs.
                    if (PnlJalsavo[PnlJalsavo.objSel].Id != TIPO_DISEGNO.Nessuno)
                        if (PnlJalsavo[PnlJalsavo.objSel].Id != TIPO_DISEGNO.AreaSensibile)
                        {
                            if ((PnlJalsavo[PnlJalsavo.objSel].Zone > 0) || (PnlJalsavo[PnlJalsavo.objSel].Command > 0))
                            {
                                short rotation ;
                                // Steps through the order 0 → 1 → 3 → 2 → 0; any value not listed,
                                // including 2, goes to 0. No draw-point offset is applied here and
                                // iborder is ignored, so Rotate, MirrorV and MirrorO all do the
                                // same thing to these objects.
                                switch (PnlJalsavo[PnlJalsavo.objSel].Rotation)
                                {
                                    case 0:
                                        rotation = 1;
                                        break;
                                    case 1:
                                        rotation = 3;
                                        break;
                                    case 3:
                                        rotation = 2;
                                        break;
                                    default:
                                        rotation = 0;
                                        break;
                                }

                                PnlJalsavo.RotateSelObjs(rotation);

                                dp[PnlJalsavo.drawObj, iPiantina][PnlJalsavo.objSel].obj = PnlJalsavo[PnlJalsavo.objSel];
                                CheckDataProgrammingChange();
                            }
                        }
                }

                // Refreshes the display of the selection whenever an object is selected, even if
                // nothing was changed.
                viewObjSel(true);
            }
        }
						
						
						
						/// <summary>
						/// Only starts a drag. It records the object in idObjMove or idObjResize,
						/// copies its draw points into m_point1 and m_point2, and sets m_startmove
						/// and m_nextmove to the press location; PnlJalsavo_MouseUp ends the drag.
						/// Presses with other buttons, or outside the selected object, only give
						/// the panel focus.
						/// </summary>
						void PnlJalsavo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // While the thread tr is running, editing is blocked; every handler in this class part
            // begins with the same check.
            if ((tr != null) && (tr.IsAlive)) return;

            PnlJalsavo.Select();

            if ((PnlJalsavo.objSel >= 0) && (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // ObjIsSel is compared with objSel, so the press must land on the object that is
                // already selected. This handler never changes which object is selected.
                if (PnlJalsavo.ObjIsSel(PnlJalsavo.objSel, e.Location) == PnlJalsavo.objSel)
                {
                    // A result of 0 means the press is inside the object rather than on one of its
                    // borders.
                    byte iborder = PnlJalsavo.ObjIsSelBorder(PnlJalsavo.objSel, e.Location);

                    if (iborder > 0)
                    {
                        // Walls, windows and gates are resized by dragging a border. x2y2Obj is
                        // false for border 1 and true for every other border, so it tells border 1
                        // apart from the rest.
                        if ((PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Muro) || (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Finestra) || (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Cancello))
                        {
                            idObjResize = PnlJalsavo.objSel;
                            m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                            m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                            if (iborder == 1)
                                x2y2Obj = false;
                            else
                                x2y2Obj = true;

                            m_startmove = e.Location;
                            m_nextmove = e.Location;
                        }
                        else
                        {
                            // A door rotates as soon as a border is pressed and no drag state is
                            // set. PnlJalsavo_MouseUp then finds idObjMove and idObjResize at -1
                            // and only resets them.
                            if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Porta)
                            {
                                RotateSelPorta(iborder);
                            }
                            else
                            {
                                // For an AreaSensibile, border 1 moves the area and any other
                                // border resizes it with x2y2Obj set to true. Other types pressed
                                // on a border get no action at all.
                                if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.AreaSensibile)
                                {
                                    if (iborder == 1)
                                    {
                                        idObjMove = PnlJalsavo.objSel;
                                        m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                        m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;
                                        m_startmove = e.Location;
                                        m_nextmove = e.Location;
                                    }
                                    else
                                    {
                                        idObjResize = PnlJalsavo.objSel;
                                        m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                                        m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;
                                        x2y2Obj = true;
                                        m_startmove = e.Location;
                                        m_nextmove = e.Location;
                                    }
                                }
                            }
                        }
                        
                        
                    }
                    else
                    {
                        // Pressing inside an object moves it, except for an AreaSensibile, which
                        // can only be moved through border 1.
                        if (PnlJalsavo[PnlJalsavo.objSel].Id != TIPO_DISEGNO.AreaSensibile)
                        {
                            idObjMove = PnlJalsavo.objSel;
                            m_point1 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;
                            m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;
                            m_startmove = e.Location;
                            m_nextmove = e.Location;
                        }
                    }
                }
            }
        }
        
         /// <summary>
         /// Ends a drag begun in PnlJalsavo_MouseDown. It stores the result in dp, marks the data
         /// as changed, refreshes the selection display and clears the drag state.
         /// </summary>
         void PnlJalsavo_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((tr != null) && (tr.IsAlive)) return;
            // The storing work happens only if a move or resize was started. Because of the early
            // return above, a release while tr is alive leaves idObjMove and idObjResize set.
            if ((idObjMove >= 0) || (idObjResize >= 0))
            {
                if (PnlJalsavo.objSel >= 0)
                {
                    // Normalises a sensitive area so that m_point1 holds the smaller X and Y. For
                    // example, (50,10)-(20,40) becomes (20,10)-(50,40). temp keeps the original
                    // DrawPoint1 so the value being swapped out is not lost, and each axis is
                    // swapped on its own.
                    if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.AreaSensibile)
                    {
                        PointF temp = PnlJalsavo[PnlJalsavo.objSel].DrawPoint1;

                        m_point1 = temp;
                        m_point2 = PnlJalsavo[PnlJalsavo.objSel].DrawPoint2;

                        if (m_point2.X < m_point1.X)
                        {
                            m_point1.X = m_point2.X;
                            m_point2.X = temp.X;
                        }

                        if (m_point2.Y < m_point1.Y)
                        {
                            m_point1.Y = m_point2.Y;
                            m_point2.Y = temp.Y;
                        }

                        PnlJalsavo.MoveSelObjs(m_point1, m_point2);
                    }

                    // The write-back needs a selection, but CheckDataProgrammingChange and
                    // viewObjSel below run after any drag, with viewObjSel told whether a
                    // selection still exists.
                    dp[PnlJalsavo.drawObj, iPiantina][PnlJalsavo.objSel].obj = PnlJalsavo[PnlJalsavo.objSel];
                }

                CheckDataProgrammingChange();

                viewObjSel(PnlJalsavo.objSel >= 0);

                x2y2Obj = false;
            }

            // Both drag ids are reset on every release that passes the thread check, so the next
            // press starts with no drag in progress.
            idObjMove = -1;
            idObjResize = -1;
        }

        
    

        /// <summary>
        /// Unchecks the first checked button in each strip that is not Tclick, abandons a drawing
        /// in progress and sets idObj back to Nessuno. Passing null leaves no button exempt, so it
        /// clears whichever tool is active.
        /// </summary>
        private void checkButtonPressed(ToolStripButton Tclick) {

        // Each loop stops after the first button it clears, so at most one button per strip is
        // unchecked. Every item is cast to ToolStripButton, so any other kind of item in the strip
        // throws InvalidCastException.
        for(int i = 0; i < StripOggetti.Items.Count; i++)
        {
         
          ToolStripButton TBtn = (ToolStripButton)StripOggetti.Items[i];
         
          if(Tclick != TBtn)
          {
           
            if(TBtn.Checked == true)
            {
              TBtn.Checked = false;
            
              // Clearing m_Drawing and calling Refresh redraws the panel without the partly drawn
              // object.
              if(m_Drawing == true)
              {
                m_Drawing = false;
                PnlJalsavo.Refresh();
              }
            
              // idObj and x2y2Obj are reset only when a checked button was actually found and
              // unchecked.
              idObj = TIPO_DISEGNO.Nessuno;
              x2y2Obj = false;
            
              break;
            }
          
          }
          
        }
                
        // The second strip is scanned as well, whichever strip Tclick belongs to, so a tool from
        // one strip is cleared when a button on the other strip is used.
        for(int i = 0; i < StripAreeS.Items.Count; i++)
        {
         
          ToolStripButton TBtn = (ToolStripButton)StripAreeS.Items[i];
         
          if(Tclick != TBtn)
          {
           
            if(TBtn.Checked == true)
            {
              TBtn.Checked = false;
            
              if(m_Drawing == true)
              {
                m_Drawing = false;
                PnlJalsavo.Refresh();
              }
            
              idObj = TIPO_DISEGNO.Nessuno;
              x2y2Obj = false; 
              break;
            }
          
          }
          
        }
      }

      /// <summary>
      /// If a button becomes checked while no tool is active (idObj is Nessuno), it calls
      /// checkButtonPressed(null) to undo that check. This keeps checked buttons matching the
      /// active tool.
      /// </summary>
      void StripOggettiAreeS_CheckStateChanged(object sender, EventArgs e)
      {
        ToolStripButton TBtn = (ToolStripButton)sender;

        if((idObj == TIPO_DISEGNO.Nessuno) && (TBtn.CheckState == CheckState.Checked))
        {
            checkButtonPressed(null);
        }
      }

      /// <summary>
      /// Handles the object toolbar, which works only when drawObject is true. Before anything else
      /// it calls closePnlCheckedListBox1.
      /// </summary>
      void StripOggetti_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
      {
          if ((tr != null) && (tr.IsAlive)) return;

        closePnlCheckedListBox1();

        if(drawObject == true)
        {
          ToolStripButton TBtn = (ToolStripButton)e.ClickedItem;
          
          // Unchecks any other active tool first; if it unchecked one, idObj is back to Nessuno,
          // so switching straight from one tool to another passes the Nessuno test below.
          checkButtonPressed(TBtn);
                    
          // The button is matched by comparing its text with the localized labels
          // GetLabel("Strip1") to "Strip7". A click on a button that is already checked matches
          // none of these tests and falls to the final else, which cancels the tool.
          if((TBtn.Checked == false) && (TBtn.Text == GetLabel("Strip1")))
          {
              // No new tool is chosen while another is active or while a move or resize is in
              // progress.
              if ((idObj == TIPO_DISEGNO.Nessuno) && (idObjMove == -1) && (idObjResize == -1))
              {
                  // Walls are checked with ID_DISEGNO.Muro; the six other object types are checked
                  // with ID_DISEGNO.Oggetto.
                  if (checkAddObjAreas(ID_DISEGNO.Muro) == true)
                  {
                      idObj = TIPO_DISEGNO.Muro;
                      x2y2Obj = false;
                  }
                  else
                  {
                      // Panel redraw is turned off while the modal message box is shown and turned
                      // back on once it closes.
                      PnlJalsavo.RedrawEnable = false;
                      MessageBox.Show(GetLabel("MsgNoObj"), GetLabel("MsgWarning"));
                      PnlJalsavo.RedrawEnable = true;
                  }
              }
          }
          else
          if((TBtn.Checked == false) && (TBtn.Text == GetLabel("Strip2")))
          {
              if((idObj == TIPO_DISEGNO.Nessuno) && (idObjMove == -1) && (idObjResize == -1))
              {
                  if (checkAddObjAreas(ID_DISEGNO.Oggetto) == true)
                  {
                      idObj = TIPO_DISEGNO.Finestra;
                      x2y2Obj = false;
                  }
                  else
                  {
                      PnlJalsavo.RedrawEnable = false;
                      MessageBox.Show(GetLabel("MsgNoObj"), GetLabel("MsgWarning"));
                      PnlJalsavo.RedrawEnable = true;
                      // When the type cannot be added, the check is cleared so no button stays
                      // checked without a tool.
                      checkButtonPressed(null);
                  }
              }
          }
          else
          if((TBtn.Checked == false) && (TBtn.Text == GetLabel("Strip3")))
          {
              if((idObj == TIPO_DISEGNO.Nessuno) && (idObjMove == -1) && (idObjResize == -1))
              {
                  if (checkAddObjAreas(ID_DISEGNO.Oggetto) == true)
                  {
                      idObj = TIPO_DISEGNO.Porta;
                      x2y2Obj = false;
                  }
                  else
                  {
                      PnlJalsavo.RedrawEnable = false;
                      MessageBox.Show(GetLabel("MsgNoObj"), GetLabel("MsgWarning"));
                      PnlJalsavo.RedrawEnable = true;
                      checkButtonPressed(null);
                  }
              }
          }
          else
          if((TBtn.Checked == false) && (TBtn.Text == GetLabel("Strip4")))
          {
              if((idObj == TIPO_DISEGNO.Nessuno) && (idObjMove == -1) && (idObjResize == -1))
              {
                  if (checkAddObjAreas(ID_DISEGNO.Oggetto) == true)
                  {
                      idObj = TIPO_DISEGNO.Sensore;
                      x2y2Obj = false;
                  }
                  else
                  {
                      PnlJalsavo.RedrawEnable = false;
                      MessageBox.Show(GetLabel("MsgNoObj"), GetLabel("MsgWarning"));
                      PnlJalsavo.RedrawEnable = true;
                      checkButtonPressed(null);
                  }
              }
          }
          else
          if((TBtn.Checked == false) && (TBtn.Text == GetLabel("Strip5")))
          {
              if((idObj == TIPO_DISEGNO.Nessuno) && (idObjMove == -1) && (idObjResize == -1))
              {
                  if (checkAddObjAreas(ID_DISEGNO.Oggetto) == true)
                  {
                      idObj = TIPO_DISEGNO.Luce;
                      x2y2Obj = false;
                  }
                  else
                  {
                      PnlJalsavo.RedrawEnable = false;
                      MessageBox.Show(GetLabel("MsgNoObj"), GetLabel("MsgWarning"));
                      PnlJalsavo.RedrawEnable = true;
                      checkButtonPressed(null);
                  }
              }
          }
          else
          if((TBtn.Checked == false) && (TBtn.Text == GetLabel("Strip6")))
          {
              if((idObj == TIPO_DISEGNO.Nessuno) && (idObjMove == -1) && (idObjResize == -1))
              {
                  if (checkAddObjAreas(ID_DISEGNO.Oggetto) == true)
                  {
                      idObj = TIPO_DISEGNO.Cancello;
                      x2y2Obj = false;
                  }
                  else
                  {
                      PnlJalsavo.RedrawEnable = false;
                      MessageBox.Show(GetLabel("MsgNoObj"), GetLabel("MsgWarning"));
                      PnlJalsavo.RedrawEnable = true;
                      checkButtonPressed(null);
                  }
              }
          }
          else
          if((TBtn.Checked == false) && (TBtn.Text == GetLabel("Strip7")))
          {
              if((idObj == TIPO_DISEGNO.Nessuno) && (idObjMove == -1) && (idObjResize == -1))
              {
                  if (checkAddObjAreas(ID_DISEGNO.Oggetto) == true)
                  {
                      idObj = TIPO_DISEGNO.Altro;
                      x2y2Obj = false;
                  }
                  else
                  {
                      PnlJalsavo.RedrawEnable = false;
                      MessageBox.Show(GetLabel("MsgNoObj"), GetLabel("MsgWarning"));
                      PnlJalsavo.RedrawEnable = true;
                      checkButtonPressed(null);
                  }
              }
          }
          else
          {
              // Any other case, including clicking the active tool's own button, drops the current
              // tool and any drawing in progress.
              if(m_Drawing == true)
              {            
                m_Drawing = false;
                PnlJalsavo.Refresh();
              }
            
              idObj = TIPO_DISEGNO.Nessuno;
              x2y2Obj = false;
          }
          
        }
      }

      /// <summary>
      /// Handles the sensitive-area toolbar, which works only when drawObject is false. Its single
      /// tool sets idObj to AreaSensibile, and when checkAddObjAreas refuses it shows MsgNoArea and
      /// clears the checks.
      /// </summary>
      void StripAreeS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
      {
          if ((tr != null) && (tr.IsAlive)) return;

        closePnlCheckedListBox1();
          
        if(drawObject == false)
        {
          ToolStripButton TBtn = (ToolStripButton)e.ClickedItem;
          
          checkButtonPressed(TBtn);
          
          if((TBtn.Checked == false) && (TBtn.Text == GetLabel("StripAreeS1")))
          {
              if ((idObj == TIPO_DISEGNO.Nessuno) && (idObjMove == -1) && (idObjResize == -1))
              {
                  if (checkAddObjAreas(ID_DISEGNO.AreaSensibile) == true)
                  {
                      idObj = TIPO_DISEGNO.AreaSensibile;
                      x2y2Obj = false;
                  }
                  else
                  {
                      PnlJalsavo.RedrawEnable = false;
                      MessageBox.Show(GetLabel("MsgNoArea"), GetLabel("MsgWarning"));
                      PnlJalsavo.RedrawEnable = true;
                      checkButtonPressed(null);
                  }
              }
          }
          else
          {
              if(m_Drawing == true)
              {            
                m_Drawing = false;
                PnlJalsavo.Refresh();
              }
            
              idObj = TIPO_DISEGNO.Nessuno;
              x2y2Obj = false;
          }
          
        }
      }
      
      
       /// <summary>
       /// Deletes the selected object after a Yes/No confirmation. It removes the object from dp,
       /// renumbers references to it, removes it from the panel and then clears the selection and
       /// any active tool.
       /// </summary>
       void Cancella_Click(object sender, EventArgs e)
      {
          if ((tr != null) && (tr.IsAlive)) return;

          if (PnlJalsavo.objSel >= 0)
          {
              PnlJalsavo.RedrawEnable = false;
              // When drawObj is 1 the sensitive-area wording is used. Button1 (Yes) is the default
              // button.
              DialogResult dr = MessageBox.Show(PnlJalsavo.drawObj == 1 ? GetLabel("MsgCancAreaS") : GetLabel("MsgCancObj"), GetLabel("MsgAdvice"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
              PnlJalsavo.RedrawEnable = true;

              if (dr == DialogResult.Yes)
              {
                  // dp is updated first, and the panel object is removed only at the end, so the
                  // Id read just below still comes from the object being deleted.
                  dp.DeleteObjs(iPiantina, PnlJalsavo.drawObj, PnlJalsavo.objSel);

                  if ((PnlJalsavo.drawObj == 1) && (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.AreaSensibile))
                  {
                      if (dp.get_objs_lenght(iPiantina) > 0)
                      {
                          for (int i = 0; i < dp.get_objs_lenght(iPiantina); i++)
                          {
                              // Objects in dp.objsp[0] refer to a sensitive area by the 1-based
                              // value objSel + 1, with 0 meaning none. Deleting the area at objSel
                              // 2 (value 3) sets every 3 to 0, turns 5 into 4 and leaves 2
                              // unchanged, so the remaining references still point to the same
                              // areas.
                              if (dp.objsp[0][iPiantina][i].obj.AreaSensibile == (byte)(PnlJalsavo.objSel + 1))
                              {
                                  dp.objsp[0][iPiantina][i].obj.AreaSensibile = 0;
                              }
                              else if (dp.objsp[0][iPiantina][i].obj.AreaSensibile > (byte)(PnlJalsavo.objSel + 1))
                              {
                                  dp.objsp[0][iPiantina][i].obj.AreaSensibile--;
                              }
                          }
                      }
                  }

                  PnlJalsavo.DeleteSelObjs();
                  CheckDataProgrammingChange();

                  // Nothing is selected afterwards. viewObjSel(false) updates the view to match,
                  // and checkButtonPressed(null) drops any active tool.
                  PnlJalsavo.objSel = -1;
                  viewObjSel(false);

                  checkButtonPressed(null);
              }
          }
      }
      
      /// <summary>
      /// Rotate uses operation 1 of RotateSelPorta. For objects that are not doors, Rotate, MirrorV
      /// and MirrorO all step the same rotation cycle.
      /// </summary>
      void Rotate_Click(object sender, EventArgs e)
      {
          if ((tr != null) && (tr.IsAlive)) return;
          RotateSelPorta(1);
      }

      /// <summary>
      /// Mirrors the selected object through operation 2 of RotateSelPorta.
      /// </summary>
      void MirrorV_Click(object sender, EventArgs e)
      {
          if ((tr != null) && (tr.IsAlive)) return;
          RotateSelPorta(2);
      }

      /// <summary>
      /// Mirrors the selected object through operation 4 of RotateSelPorta.
      /// </summary>
      void MirrorO_Click(object sender, EventArgs e)
      {
          if ((tr != null) && (tr.IsAlive)) return;
          RotateSelPorta(4);
      }
      
    }
}
