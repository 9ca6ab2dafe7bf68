/*
 * Renders and edits a grid-based drawing inside a PictureBox. Items are kept in whole grid cells
 * in two lists, objs and areas, and each item also caches its pixel position, which is its cell
 * coordinates times _ZoomSetting. _drawObj chooses which list the indexer and the add, select,
 * move, rotate, program and delete-selected calls work on, and _objSel holds the index of the
 * selected item in that list. Hit tests (SelObjs, ObjIsSel, ObjIsSelBorder) find items under a
 * pixel point, and the *SelObjs methods then change the item at _objSel and call Invalidate.
 * OnPaint hands the Graphics to DrawGrid, which clears the surface, draws the grid and then draws
 * both lists with a shape and text label for each type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ProgJalsavo {

	/// <summary>
	/// _ZoomSetting is the pixel size of one grid cell and also scales pen widths, the font size
	/// and every shape offset, so all drawing and hit-test sizes below grow with the zoom.
	/// </summary>
	public class JalsavoBox : PictureBox {

		/// <summary>
		/// Gates all custom painting. Setting it true requests a repaint, setting it false does
		/// not, and while it is false OnPaint paints nothing of its own.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Description("Indica il numero di pixel della griglia che viene disegnata. " +
			"\r\n Non è disegnato nulla per valori inferiori a 3.")]

		public bool RedrawEnable {
			get {
				return _redrawEnable;
			}
			set {
				_redrawEnable = value;
				if (_redrawEnable) {
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Pixels per grid cell, starting at 0. AddObjs and MoveSelObjs divide by it to turn pixels
		/// into cells, so it needs a positive value before they run.
		/// </summary>
		private float _ZoomSetting;
		public float ZoomSetting {
			get {
				return _ZoomSetting;
			}
			// Only DrawPoint1 and DrawPoint2 are rescaled; the cell coordinates X1..Y2 stay fixed,
			// so zooming never shifts an item's cell. Example: X1 = 5 draws at 20 px at zoom 4 and
			// at 30 px at zoom 6. ObjType is a value type, so each entry is copied out, changed
			// and written back into its list.
			set {
				_ZoomSetting = value;
				for (int i = 0; i < objs.Count; i++) {
					ObjType tmp = objs[i];
					tmp.DrawPoint1 = new PointF(tmp.X1 * _ZoomSetting, tmp.Y1 * _ZoomSetting);
					tmp.DrawPoint2 = new PointF(tmp.X2 * _ZoomSetting, tmp.Y2 * _ZoomSetting);
					objs[i] = tmp;
				}
				for (int i = 0; i < areas.Count; i++) {
					ObjType tmp = areas[i];
					tmp.DrawPoint1 = new PointF(tmp.X1 * _ZoomSetting, tmp.Y1 * _ZoomSetting);
					tmp.DrawPoint2 = new PointF(tmp.X2 * _ZoomSetting, tmp.Y2 * _ZoomSetting);
					areas[i] = tmp;
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Editing mode: 0 works on objs and 1 on areas. Code tests it as != 1 or == 1, and the
		/// drawObj property keeps it to those two values.
		/// </summary>
		private int _drawObj = 0;

		/// <summary>
		/// Both lists keep drawing order. Later entries are painted over earlier ones and are hit
		/// first, because the hit tests scan from the end.
		/// </summary>
		private List<ObjType> objs = new List<ObjType>();
		private List<ObjType> areas = new List<ObjType>();

		/// <summary>
		/// Index of the selected entry in the list chosen by _drawObj, or -1 for none. The setters
		/// do not check it against the upper end of the list, so the methods that use it either
		/// range-check it or only compare it with a loop index.
		/// </summary>
		private int _objSel = -1;
		public int areaSel {
			get {
				return _areaSel;
			}
			// Takes effect only in object mode; in area mode the value is dropped and nothing
			// repaints. With an empty areas list it becomes -1. The value is not range-checked,
			// and DrawGrid highlights only the area whose index equals it.
			set {
				if (_drawObj != 1) {
					if (areas.Count > 0) {
						_areaSel = value;
						Invalidate();
						return;
					} else {
						_areaSel = -1;
					}
				}
			}
		}
		/// <summary>
		/// Index into areas that is drawn in YellowGreen, or -1. It also decides the order in which
		/// DrawGrid draws the two lists.
		/// </summary>
		private int _areaSel = -1;

		public int objSel {
			get {
				return _objSel;
			}
			// Accepted only when the list of the current mode has entries, and then the control
			// repaints. Otherwise the selection becomes -1 with no repaint.
			set {
				if (_drawObj != 1) {
					if (objs.Count > 0) {
						_objSel = value;
						Invalidate();
						return;
					} else {
						_objSel = -1;
					}
				} else {
					if (areas.Count > 0) {
						_objSel = value;
						Invalidate();
						return;
					} else {
						_objSel = -1;
					}
				}
			}
		}
		/// <summary>
		/// Turns any nonzero value into 1. Switching mode leaves _objSel as it is, so the same
		/// index then refers to the other list.
		/// </summary>
		public int drawObj {
			get {
				if (_drawObj != 0)
					return 1;
				else
					return 0;
			}
			set {
				if (value != 0)
					_drawObj = 1;
				else
					_drawObj = 0;
			}
		}

		/// <summary>
		/// _charZone, _charSpeecCommand and _charSmsCommand are the prefixes DrawGrid puts before
		/// the number in each label. Which one is used depends on Zone and Command.
		/// </summary>
		private string _charZone = "Z";
		public string charZone {
			get {
				return _charZone;
			}
			set {
				_charZone = value;
			}
		}

		private string _charSpeecCommand = "F";
		public string charSpeecCommand {
			get {
				return _charSpeecCommand;
			}
			set {
				_charSpeecCommand = value;
			}
		}

		private string _charSmsCommand = "S";
		public string charSmsCommand {
			get {
				return _charSmsCommand;
			}
			set {
				_charSmsCommand = value;
			}
		}

		/// <summary>
		/// Reads from the list of the current mode. An out-of-range index does not throw; it
		/// returns an all-zero entry whose Id is Nessuno.
		/// </summary>
		public ObjType this[int i] {
			get {
				List<ObjType> o;
				if (_drawObj != 1) {
					o = objs;
				} else {
					o = areas;
				}
				if ((i >= 0) && (i < o.Count)) {
					return o[i];
				} else {
					// Each field is assigned before the return, as the language requires for a
					// struct local that was never initialised.
					ObjType tmp;
					tmp.Id = TIPO_DISEGNO.Nessuno;
					tmp.X1 = 0;
					tmp.Y1 = 0;
					tmp.X2 = 0;
					tmp.Y2 = 0;
					tmp.DrawPoint1 = new PointF(0, 0);
					tmp.DrawPoint2 = new PointF(0, 0);
					tmp.Rotation = 0;
					tmp.Zone = 0;
					tmp.Command = 0;
					tmp.AreaSensibile = 0;
					return tmp;
				}
			}
		}

		/// <summary>
		/// Paints one full frame: background, grid, then both lists. The whole body sits in a try
		/// with an empty catch, so any exception ends the frame at that point without a report and
		/// leaves the later items undrawn.
		/// </summary>
		private void DrawGrid(Graphics G) {
			try {
				G.Clear(BackColor);

				// Grid lines start one cell in from the edge and repeat every _ZoomSetting pixels.
				// They are skipped below 3 px per cell, which also keeps the loops from running
				// with a zero step.
				if (_ZoomSetting >= 3) {

					Pen pGrid = new Pen(Color.FromArgb(113, 171, 210), 1.0f);
					for (float i = _ZoomSetting; i < Width; i += _ZoomSetting) {
						G.DrawLine(pGrid, i, 0, i, Height);
					}
					for (float i = _ZoomSetting; i < Height; i += _ZoomSetting) {
						G.DrawLine(pGrid, 0, i, Width, i);
					}
					pGrid.Dispose();
				}

				if ((objs != null) || (areas != null)) {
					// The font size grows with the zoom, 6.5 per pixel of cell (26 at zoom 4), and
					// falls back to 6.5 when the zoom is 0 or less. Because the font is monospace,
					// the code below estimates a label's width as f.Size times its character
					// count.
					Font f = new Font(FontFamily.GenericMonospace,
						(float)(6.5 * (_ZoomSetting <= 0 ? 1 : _ZoomSetting)), FontStyle.Bold);

					PointF tmp1 = new PointF();
					PointF tmp2 = new PointF();
					// iZA is the list being drawn, 0 for objs and 1 for areas. In object mode with
					// no area highlighted, it starts at 1 and counts down, so areas are drawn
					// first and objects on top. Otherwise it counts up from 0, so areas end up on
					// top. The loop stops at 2 when counting up, and at 255 when counting down,
					// because (byte)(0 - 1) wraps.
					byte iZA = 0;
					string charTmp = _charZone;
					int intTmp = 0;
					if ((_drawObj == 0) && (_areaSel == -1)) {
						iZA = 1;
					}
					for (; (iZA >= 0) && (iZA < 2); ) {
						List<ObjType> o;
						if (iZA == 0) {
							o = objs;
						} else {
							o = areas;
						}
						for (int i = 0; i < o.Count; i++) {
							Pen pObj;
							SolidBrush bObj;
							// Orange marks the selection only inside the list of the current mode,
							// and YellowGreen marks _areaSel inside areas. Everything else is
							// white. The pen starts one cell wide.
							if ((i == _objSel) && (iZA == _drawObj)) {
								pObj = new Pen(Color.Orange, _ZoomSetting);
								bObj = new SolidBrush(Color.Orange);
							} else if ((i == _areaSel) && (iZA == 1)) {
								pObj = new Pen(Color.YellowGreen, _ZoomSetting);
								bObj = new SolidBrush(Color.YellowGreen);
							} else {
								pObj = new Pen(Color.White, _ZoomSetting);
								bObj = new SolidBrush(Color.White);
							}
							// Builds the label. A nonzero Zone gives _charZone plus Zone. With
							// Zone 0, Command is used: 1 to 10 get _charSpeecCommand, and values
							// above 10 get _charSmsCommand with 10 taken off when below 65.
							// Examples with the default prefixes: Zone 3 gives Z3, Command 7 gives
							// F7, Command 12 gives S2, Command 70 gives S70. When Zone and Command
							// are both 0 the label is Z0, which the intTmp > 0 checks below skip.
							charTmp = this._charZone;
							intTmp = o[i].Zone;
							if (intTmp == 0) {
								intTmp = o[i].Command;
								if (intTmp > 0) {
									if (intTmp <= 10) {
										charTmp = _charSpeecCommand;
									} else {
										charTmp = _charSmsCommand;
										if (intTmp < 65) {
											intTmp -= 10;
										}
									}
								}
							}
							charTmp = String.Format("{0}{1}", charTmp, intTmp.ToString());
							switch (o[i].Id) {
								// Muro draws no label. Its tripled width matches SelLine, which
								// hit-tests with a pen 3 cells wide.
								case TIPO_DISEGNO.Muro:
									tmp1 = o[i].DrawPoint1;
									tmp2 = o[i].DrawPoint2;
									pObj.Width = pObj.Width * 3;
									// Draw points are cell corners. Moving both ends by half a
									// cell centres the stroke in its row or column, and pushing
									// the later end out by one cell makes the stroke cover the
									// last cell as well. Example at zoom 4: (8,12)-(20,12) becomes
									// (8,14)-(24,14). Equal endpoints are drawn as they are.
									if (tmp1 != tmp2) {
										if (o[i].DrawPoint1.Y == o[i].DrawPoint2.Y) {
											tmp1.Y = tmp1.Y + _ZoomSetting / 2;
											tmp2.Y = tmp2.Y + _ZoomSetting / 2;
											if (tmp2.X > tmp1.X) {
												tmp2.X = tmp2.X + _ZoomSetting;
											} else {
												tmp1.X = tmp1.X + _ZoomSetting;
											}
										} else if (o[i].DrawPoint1.X == o[i].DrawPoint2.X) {
											tmp1.X = tmp1.X + _ZoomSetting / 2;
											tmp2.X = tmp2.X + _ZoomSetting / 2;
											if (tmp2.Y > tmp1.Y) {
												tmp2.Y = tmp2.Y + _ZoomSetting;
											} else {
												tmp1.Y = tmp1.Y + _ZoomSetting;
											}
										} else {
											// For a slanted line, each end moves by half a cell
											// times the line's angle in radians: the angle against
											// the vertical for the Y shift and against the
											// horizontal for the X shift. Neither division is by
											// zero, because this branch runs only when both X and
											// Y differ.
											double ipoThetaY = Math.Abs(Math.Atan((double)(tmp2.X - tmp1.X) / (double)(tmp2.Y - tmp1.Y)));
											double ipoThetaX = Math.Abs(Math.Atan((double)(tmp2.Y - tmp1.Y) / (double)(tmp2.X - tmp1.X)));
											tmp1.Y = tmp1.Y + (float)(ipoThetaY * (_ZoomSetting / 2));
											tmp2.Y = tmp2.Y + (float)(ipoThetaY * (_ZoomSetting / 2));
											tmp1.X = tmp1.X + (float)(ipoThetaX * (_ZoomSetting / 2));
											tmp2.X = tmp2.X + (float)(ipoThetaX * (_ZoomSetting / 2));
										}
									}
									G.DrawLine(pObj, tmp1, tmp2);
									break;
								case TIPO_DISEGNO.Finestra:
								case TIPO_DISEGNO.Cancello:
									tmp1 = o[i].DrawPoint1;
									tmp2 = o[i].DrawPoint2;
									// The label anchor starts at the first end and moves only when
									// a label will be drawn.
									PointF ptxt = tmp1;
									short R;
									if (tmp1 != tmp2) {
										if (o[i].DrawPoint1.Y == o[i].DrawPoint2.Y) {
											tmp1.Y = tmp1.Y + _ZoomSetting / 2;
											tmp2.Y = tmp2.Y + _ZoomSetting / 2;
											if (tmp2.X > tmp1.X) {
												tmp2.X = tmp2.X + _ZoomSetting;
											} else {
												tmp1.X = tmp1.X + _ZoomSetting;
											}

											// Rotation 0 or 2 anchors the label at the first end,
											// and 1 or 3 at the second. When the line runs right
											// to left, R is remapped through R2 (0 and 2 swap, 1
											// and 3 swap). R indexes the four-entry R2, so it must
											// be 0 to 3 here.
											if (intTmp > 0) {
												R = o[i].Rotation;
												if ((R == 0) || (R == 2)) {
													ptxt = tmp1;
												} else {
													ptxt = tmp2;
												}
												if (Math.Sign(tmp2.X - tmp1.X) < 0) {
													short [] R2 = { 2, 3, 0, 1 };
													R = R2[R];
												}
												// Label placement: 2 puts the text one font height
												// above the line starting at the anchor, 3 puts it
												// above and ending at the anchor, 1 puts it one cell
												// below and ending at the anchor, and any other
												// value puts it one cell below starting at the
												// anchor.
												switch (R) {
													case 2:
														ptxt.Y = ptxt.Y - f.Height;
														break;
													case 3:
														ptxt.X = ptxt.X - (f.Size * charTmp.Length);
														ptxt.Y = ptxt.Y - f.Height;
														break;
													case 1:
														ptxt.X = ptxt.X - (f.Size * charTmp.Length);
														ptxt.Y = ptxt.Y + _ZoomSetting;
														break;
													default:
														ptxt.Y = ptxt.Y + _ZoomSetting;
														break;
												}
											}
										} else if (o[i].DrawPoint1.X == o[i].DrawPoint2.X) {
											tmp1.X = tmp1.X + _ZoomSetting / 2;
											tmp2.X = tmp2.X + _ZoomSetting / 2;
											if (tmp2.Y > tmp1.Y) {
												tmp2.Y = tmp2.Y + _ZoomSetting;
											} else {
												tmp1.Y = tmp1.Y + _ZoomSetting;
											}
											// Here the anchor and the R2 remap come before the
											// intTmp test. The label goes one cell to the right of
											// the line for 2 and 3 and to its left for 1 and the
											// default. 2 and the default are lifted one cell,
											// while 3 and 1 sit near one font height higher, less
											// two cells.
											R = o[i].Rotation;
											if ((R == 0) || (R == 2)) {
												ptxt = tmp1;
											} else {
												ptxt = tmp2;
											}
											if (Math.Sign(tmp2.Y - tmp1.Y) < 0) {
												short [] R2 = { 2, 3, 0, 1 };
												R = R2[R];
											}
											if (intTmp > 0) {
												switch (R) {
													case 2:
														ptxt.X = ptxt.X + _ZoomSetting;
														ptxt.Y = ptxt.Y - _ZoomSetting;
														break;
													case 3:
														ptxt.X = ptxt.X + _ZoomSetting;
														ptxt.Y = ptxt.Y - f.Height + 2 * _ZoomSetting;
														break;
													case 1:
														ptxt.X = ptxt.X - ((f.Size * charTmp.Length) + _ZoomSetting);
														ptxt.Y = ptxt.Y - f.Height + 2 * _ZoomSetting;
														break;
													default:
														ptxt.X = ptxt.X - (f.Size * charTmp.Length + _ZoomSetting);
														ptxt.Y = ptxt.Y - _ZoomSetting;
														break;
												}
											}
										} else {
											// Uses the same half-cell shift as a slanted Muro. For
											// the label, Theta1 and Theta2 are then reused as the
											// sine and cosine of the angle from the vertical. They
											// blend the vertical-line offsets, weighted by the
											// cosine, with horizontal ones, weighted by the sine.
											// TmpX and TmpY record a right-to-left or
											// bottom-to-top direction and pick the side of each
											// term in place of the R2 remap.
											double Theta1 = Math.Abs(Math.Atan(((double)(tmp2.X - tmp1.X)) / ((double)(tmp2.Y - tmp1.Y))));
											double Theta2 = Math.Abs(Math.Atan(((double)(tmp2.Y - tmp1.Y)) / ((double)(tmp2.X - tmp1.X))));
											tmp1.Y = tmp1.Y + (float)(Theta1 * (_ZoomSetting / 2));
											tmp2.Y = tmp2.Y + (float)(Theta1 * (_ZoomSetting / 2));
											tmp1.X = tmp1.X + (float)(Theta2 * (_ZoomSetting / 2));
											tmp2.X = tmp2.X + (float)(Theta2 * (_ZoomSetting / 2));
											if (intTmp > 0) {
												R = o[i].Rotation;
												bool TmpX = false, TmpY = false;
												if ((R == 0) || (R == 2)) {
													ptxt = tmp1;
												} else {
													ptxt = tmp2;
												}
												if (Math.Sign(tmp2.X - tmp1.X) < 0) {
													TmpX = true;
												}
												if (Math.Sign(tmp2.Y - tmp1.Y) < 0) {
													TmpY = true;
												}
												Theta2 = Math.Cos(Theta1);
												Theta1 = Math.Sin(Theta1);
												switch (R) {
													case 2:
														ptxt.X = ptxt.X + (float)(Theta2 * ((TmpY == true) ? -(f.Size * charTmp.Length + _ZoomSetting) : _ZoomSetting));
														ptxt.Y = ptxt.Y + ((float)(Theta2 * (-_ZoomSetting)) +
															(float)(Theta1 * ((TmpX == true) ? _ZoomSetting : -(_ZoomSetting + f.Height))));
														break;
													case 3:
														ptxt.X = ptxt.X + ((float)(Theta2 * ((TmpY == true) ? (-f.Size * charTmp.Length +
															_ZoomSetting) : _ZoomSetting)) +
															(float)(Theta1 * (-f.Size * charTmp.Length)));
														ptxt.Y = ptxt.Y + ((float)(Theta2 * (-f.Height + 2 * _ZoomSetting)) +
															(float)(Theta1 * ((TmpX == true) ? _ZoomSetting : -_ZoomSetting - f.Height)));
														break;
													case 1:
														ptxt.X = ptxt.X + ((float)(Theta2 * ((TmpY == true) ? _ZoomSetting : (-f.Size * charTmp.Length +
															_ZoomSetting))) + (float)(Theta1 * (-f.Size * charTmp.Length)));
														ptxt.Y = ptxt.Y + ((float)(Theta2 * (-f.Height + 2 * _ZoomSetting)) +
															(float)(Theta1 * (TmpX == true ? (-_ZoomSetting - f.Height) : _ZoomSetting)));
														break;
													default:
														ptxt.X = ptxt.X + (float)(Theta2 * (TmpY == true ? _ZoomSetting :
															(-(f.Size * charTmp.Length + _ZoomSetting))));
														ptxt.Y = ptxt.Y + ((float)(Theta2 * (-_ZoomSetting)) +
															(float)(Theta1 * (TmpX == true ? (-(_ZoomSetting + f.Height)) : _ZoomSetting)));
														break;
												}
											}
										}
									}
									// The line is drawn in every case, and the label only when its
									// number is positive.
									G.DrawLine(pObj, tmp1, tmp2);
									if (intTmp > 0) {
										G.DrawString(charTmp, f, bObj, ptxt);
									}
									break;
								// Porta uses DrawPoint1 alone. Each layout draws a straight edge
								// 19 cells long plus a 90-degree arc of radius 19 cells, centred
								// on tmp1 as the edge step leaves it. With bit 4 of Rotation set
								// the edge is horizontal, and without it the edge is vertical.
								case TIPO_DISEGNO.Porta:
									tmp1 = o[i].DrawPoint1;
									tmp2 = o[i].DrawPoint1;
									// Bit 4, then bit 2 (with bit 4) or bit 1 (without it), and
									// bit 8 pick one of eight layouts. SelPorta and ObjIsSelBorder
									// repeat these bit tests, so a layout change here needs
									// matching hit boxes there.
									if ((o[i].Rotation & 4) > 0) {
										if ((o[i].Rotation & 2) > 0) {
											if ((o[i].Rotation & 8) > 0) {
												tmp1 = o[i].DrawPoint1;
												tmp1.Y += _ZoomSetting / 2;
												tmp2 = o[i].DrawPoint1;
												tmp1.Y += 19f * _ZoomSetting;
												tmp2.X -= 19f * _ZoomSetting;
												tmp2.Y = tmp1.Y;
												G.DrawLine(pObj, tmp1, tmp2);
												tmp1.X -= 19f * _ZoomSetting;
												tmp1.Y -= 19f * _ZoomSetting;
												G.DrawArc(pObj, tmp1.X, tmp1.Y,
													19f * _ZoomSetting * 2, 19f * _ZoomSetting * 2, 180f, 90);
												if (intTmp > 0) {
													// Label offsets here are fixed cell counts. A
													// one-character label is shifted by 4 cells, and a
													// longer one by f.Size less 2 cells.
													tmp1.X = (tmp1.X + (15 * _ZoomSetting - ((charTmp.Length == 1) ? (4f * _ZoomSetting) : (f.Size - 2f * _ZoomSetting))));
													tmp1.Y = (tmp1.Y + ((15f - 4f) * _ZoomSetting) - f.Height / 2);
													G.DrawString(charTmp, f, bObj, tmp1);
												}
											} else {
												tmp1 = o[i].DrawPoint1;
												tmp1.X += _ZoomSetting;
												tmp1.Y += _ZoomSetting / 2;
												tmp2 = o[i].DrawPoint1;
												tmp2.X += _ZoomSetting;
												tmp1.Y += 1f * _ZoomSetting;
												tmp2.X -= 19f * _ZoomSetting;
												tmp2.Y = tmp1.Y;
												G.DrawLine(pObj, tmp1, tmp2);
												tmp1.X -= 19f * _ZoomSetting;
												tmp1.Y -= 19f * _ZoomSetting;
												G.DrawArc(pObj, tmp1.X, tmp1.Y,
													19f * _ZoomSetting * 2, 19f * _ZoomSetting * 2, 90f, 90f);
												if (intTmp > 0) {
													tmp1 = o[i].DrawPoint1;
													tmp1.X = (tmp1.X - ((4f * _ZoomSetting) +
														((charTmp.Length == 1) ? (2f * _ZoomSetting) : (f.Size * (charTmp.Length - 1) - ((charTmp.Length - 1) * _ZoomSetting)))));
													tmp1.Y = (tmp1.Y + ((15f - 4f) * _ZoomSetting) - f.Height / 2);
													G.DrawString(charTmp, f, bObj, tmp1);
												}
											}
										} else {
											if ((o[i].Rotation & 8) > 0) {
												tmp1 = o[i].DrawPoint1;
												tmp1.Y += 1f * _ZoomSetting / 2;
												tmp2 = o[i].DrawPoint1;
												tmp1.Y += 19f * _ZoomSetting;
												tmp2.X += 19f * _ZoomSetting;
												tmp2.Y = tmp1.Y;
												G.DrawLine(pObj, tmp1, tmp2);
												tmp1.X -= 19f * _ZoomSetting;
												tmp1.Y -= 19f * _ZoomSetting;
												G.DrawArc(pObj, tmp1.X, tmp1.Y,
													19f * _ZoomSetting * 2, 19f * _ZoomSetting * 2, 270f, 90f);
												if (intTmp > 0) {
													tmp1 = o[i].DrawPoint1;
													tmp1.Y = (tmp1.Y + ((15f - 4f) * _ZoomSetting) - f.Height / 2);
													G.DrawString(charTmp, f, bObj, tmp1);
												}
											} else {
												// Example at zoom 2 with DrawPoint1 (40,40) and
												// Rotation 4: the edge runs from (40,43) to (78,43),
												// and the arc is centred at (40,43) with radius 38,
												// sweeping from (78,43) down to (40,81).
												tmp1 = o[i].DrawPoint1;
												tmp1.Y += _ZoomSetting / 2;
												tmp2 = o[i].DrawPoint1;
												tmp1.Y += 1f * _ZoomSetting;
												tmp2.X += 19f * _ZoomSetting;
												tmp2.Y = tmp1.Y;
												G.DrawLine(pObj, tmp1, tmp2);
												tmp1.X -= 19f * _ZoomSetting;
												tmp1.Y -= 19f * _ZoomSetting;
												G.DrawArc(pObj, tmp1.X, tmp1.Y,
													19f * _ZoomSetting * 2, 19f * _ZoomSetting * 2, 0f, 90f);
												if (intTmp > 0) {
													tmp1 = o[i].DrawPoint1;
													tmp1.Y = (tmp1.Y + ((15f - 6f) * _ZoomSetting) - f.Height / 2);
													G.DrawString(charTmp, f, bObj, tmp1);
												}
											}
										}
									} else {
										if ((o[i].Rotation & 1) > 0) {
											if ((o[i].Rotation & 8) > 0) {
												tmp1 = o[i].DrawPoint1;
												tmp1.X += _ZoomSetting / 2;
												tmp1.Y += _ZoomSetting;
												tmp2 = o[i].DrawPoint1;
												tmp2.Y += _ZoomSetting;
												tmp1.X += 19f * _ZoomSetting;
												tmp2.Y -= 19f * _ZoomSetting;
												tmp2.X = tmp1.X;
												G.DrawLine(pObj, tmp1, tmp2);
												tmp1.X -= 19f * _ZoomSetting;
												tmp1.Y -= 19f * _ZoomSetting;
												G.DrawArc(pObj, tmp1.X, tmp1.Y,
													19f * _ZoomSetting * 2, 19f * _ZoomSetting * 2, 180f, 90f);
												if (intTmp > 0) {
													tmp1 = o[i].DrawPoint1;
													tmp1.X = (tmp1.X + ((11f * _ZoomSetting) - ((charTmp.Length == 1) ? (4f * _ZoomSetting) : (f.Size - 2f * _ZoomSetting))));
													tmp1.Y = (tmp1.Y + (2f * _ZoomSetting) - (f.Height));
													G.DrawString(charTmp, f, bObj, tmp1);
												}
											} else {
												tmp1 = o[i].DrawPoint1;
												tmp1.X += _ZoomSetting / 2;
												tmp1.Y += _ZoomSetting;
												tmp2 = o[i].DrawPoint1;
												tmp1.X += 1f * _ZoomSetting;
												tmp2.Y -= 18f * _ZoomSetting;
												tmp2.X = tmp1.X;
												G.DrawLine(pObj, tmp1, tmp2);
												tmp1.X -= 19f * _ZoomSetting;
												tmp1.Y -= 19f * _ZoomSetting;
												G.DrawArc(pObj, tmp1.X, tmp1.Y,
													19f * _ZoomSetting * 2, 19f * _ZoomSetting * 2, 270f, 90f);
												if (intTmp > 0) {
													tmp1 = o[i].DrawPoint1;
													tmp1.X = (tmp1.X + ((8f * _ZoomSetting) - ((charTmp.Length == 1) ? (4f * _ZoomSetting) : (f.Size - 2f * _ZoomSetting))));
													tmp1.Y = tmp1.Y + 1f * _ZoomSetting - f.Height;
													G.DrawString(charTmp, f, bObj, tmp1);
												}
											}
										} else {
											if ((o[i].Rotation & 8) > 0) {
												tmp1 = o[i].DrawPoint1;
												tmp1.X += _ZoomSetting / 2;
												tmp2 = o[i].DrawPoint1;
												tmp1.X += 19f * _ZoomSetting;
												tmp2.Y += 19f * _ZoomSetting;
												tmp2.X = tmp1.X;
												G.DrawLine(pObj, tmp1, tmp2);
												tmp1.X -= 19f * _ZoomSetting;
												tmp1.Y -= 19f * _ZoomSetting;
												G.DrawArc(pObj, tmp1.X, tmp1.Y,
													19f * _ZoomSetting * 2, 19f * _ZoomSetting * 2, 90f, 90f);
												if (intTmp > 0) {
													tmp1 = o[i].DrawPoint1;
													tmp1.X = (tmp1.X + ((11f * _ZoomSetting) - ((charTmp.Length == 1) ? (4f * _ZoomSetting) : (f.Size - 2f * _ZoomSetting))));
													tmp1.Y = (tmp1.Y + (1f * _ZoomSetting));
													G.DrawString(charTmp, f, bObj, tmp1);
												}
											} else {
												tmp1 = o[i].DrawPoint1;
												tmp1.X += _ZoomSetting / 2;
												tmp2 = o[i].DrawPoint1;
												tmp1.X += 1f * _ZoomSetting;
												tmp2.Y += 19f * _ZoomSetting;
												tmp2.X = tmp1.X;
												G.DrawLine(pObj, tmp1, tmp2);
												tmp1.X -= 19f * _ZoomSetting;
												tmp1.Y -= 19f * _ZoomSetting;
												G.DrawArc(pObj, tmp1.X, tmp1.Y,
													19f * _ZoomSetting * 2, 19f * _ZoomSetting * 2, 0f, 90f);
												if (intTmp > 0) {
													tmp1 = o[i].DrawPoint1;
													tmp1.X = (tmp1.X + ((9f * _ZoomSetting) - ((charTmp.Length == 1) ? (4f * _ZoomSetting) : (f.Size - 2f * _ZoomSetting))));
													tmp1.Y = (tmp1.Y + (1f * _ZoomSetting));
													G.DrawString(charTmp, f, bObj, tmp1);
												}
											}
										}
									}
									break;
								// Sensore is a set of horizontal strokes around DrawPoint1 moved
								// half a cell down. The rows span 4 cells above and below, so the
								// 5-cell hit box in SelObjs covers it.
								case TIPO_DISEGNO.Sensore:
									tmp1 = o[i].DrawPoint1;
									tmp1.Y += _ZoomSetting / 2;
									G.DrawLine(pObj, tmp1.X - 4f * _ZoomSetting, tmp1.Y,
															tmp1.X + 4f * _ZoomSetting, tmp1.Y);
									G.DrawLine(pObj, tmp1.X - 4f * _ZoomSetting, tmp1.Y + _ZoomSetting,
															tmp1.X + 4f * _ZoomSetting, tmp1.Y + _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4f * _ZoomSetting, tmp1.Y - _ZoomSetting,
															tmp1.X - 3f * _ZoomSetting, tmp1.Y - _ZoomSetting);
									G.DrawLine(pObj, tmp1.X + 3f * _ZoomSetting, tmp1.Y - _ZoomSetting,
															tmp1.X + 4f * _ZoomSetting, tmp1.Y - _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4f * _ZoomSetting, tmp1.Y + 2 * _ZoomSetting,
															tmp1.X + 4f * _ZoomSetting, tmp1.Y + 2 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4f * _ZoomSetting, tmp1.Y - 2 * _ZoomSetting,
															tmp1.X - 3f * _ZoomSetting, tmp1.Y - 2 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X + 3f * _ZoomSetting, tmp1.Y - 2 * _ZoomSetting,
															tmp1.X + 4f * _ZoomSetting, tmp1.Y - 2 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4f * _ZoomSetting, tmp1.Y + 3 * _ZoomSetting,
															tmp1.X + 4f * _ZoomSetting, tmp1.Y + 3 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4f * _ZoomSetting, tmp1.Y - 3 * _ZoomSetting,
															tmp1.X + 4f * _ZoomSetting, tmp1.Y - 3 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 3f * _ZoomSetting, tmp1.Y + 4 * _ZoomSetting,
															tmp1.X + 3f * _ZoomSetting, tmp1.Y + 4 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 3f * _ZoomSetting, tmp1.Y - 4 * _ZoomSetting,
															tmp1.X + 3f * _ZoomSetting, tmp1.Y - 4 * _ZoomSetting);
									if (intTmp > 0) {
										// Rotation 2 puts the label above and to the right, 3
										// below and to the right, 1 below and to the left, and any
										// other value, 0 included, above and to the left. The left
										// placements move back by f.Size for each character after
										// the first. Luce and Altro follow the same scheme.
										switch (o[i].Rotation) {
											case 2:
												tmp2.X = (tmp1.X + ((6f * _ZoomSetting) - (f.Size)));
												tmp2.Y = (tmp1.Y + (-4f * _ZoomSetting) - (f.Height));
												break;
											case 3:
												tmp2.X = (tmp1.X + ((6f * _ZoomSetting) - (f.Size)));
												tmp2.Y = (tmp1.Y + (5f * _ZoomSetting));
												break;
											case 1:
												tmp2.X = (tmp1.X - (8f * _ZoomSetting) - ((f.Size) * (charTmp.Length - 1)));
												tmp2.Y = (tmp1.Y + (5f * _ZoomSetting));
												break;
											default:
												tmp2.X = (tmp1.X - (8f * _ZoomSetting) - ((f.Size) * (charTmp.Length - 1)));
												tmp2.Y = (tmp1.Y + (-4f * _ZoomSetting) - (f.Height));
												break;
										}
										G.DrawString(charTmp, f, bObj, tmp2);
									}
									break;
								// Luce is a stack of horizontal strokes from row -5 to row +5
								// around DrawPoint1, half a cell lower. It is widest, 9 cells, on
								// rows -3 to 0 and narrows to one cell at the bottom.
								case TIPO_DISEGNO.Luce:
									tmp1 = o[i].DrawPoint1;
									tmp1.Y += _ZoomSetting / 2;
									G.DrawLine(pObj, tmp1.X - 2f * _ZoomSetting, tmp1.Y - 5f * _ZoomSetting,
															tmp1.X + 3f * _ZoomSetting, tmp1.Y - 5f * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 3 * _ZoomSetting, tmp1.Y - 4f * _ZoomSetting,
															tmp1.X + 4 * _ZoomSetting, tmp1.Y - 4f * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4 * _ZoomSetting, tmp1.Y - 3f * _ZoomSetting,
															tmp1.X + 5 * _ZoomSetting, tmp1.Y - 3f * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4 * _ZoomSetting, tmp1.Y - 2f * _ZoomSetting,
															tmp1.X + 5 * _ZoomSetting, tmp1.Y - 2f * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4 * _ZoomSetting, tmp1.Y - 1f * _ZoomSetting,
															tmp1.X + 5 * _ZoomSetting, tmp1.Y - 1f * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 4 * _ZoomSetting, tmp1.Y + 0f * _ZoomSetting,
															tmp1.X + 5 * _ZoomSetting, tmp1.Y + 0f * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 3 * _ZoomSetting, tmp1.Y + 1f * _ZoomSetting,
															tmp1.X + 4 * _ZoomSetting, tmp1.Y + 1f * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 2 * _ZoomSetting, tmp1.Y + 2 * _ZoomSetting,
															tmp1.X + 3f * _ZoomSetting, tmp1.Y + 2 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 1 * _ZoomSetting, tmp1.Y + 3 * _ZoomSetting,
															tmp1.X + 2f * _ZoomSetting, tmp1.Y + 3 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X - 1 * _ZoomSetting, tmp1.Y + 4 * _ZoomSetting,
															tmp1.X + 2f * _ZoomSetting, tmp1.Y + 4 * _ZoomSetting);
									G.DrawLine(pObj, tmp1.X + 0 * _ZoomSetting, tmp1.Y + 5f * _ZoomSetting,
															tmp1.X + 1 * _ZoomSetting, tmp1.Y + 5f * _ZoomSetting);
									if (intTmp > 0) {
										switch (o[i].Rotation) {
											case 2:
												tmp2.X = (tmp1.X + ((7f * _ZoomSetting) - (f.Size)));
												tmp2.Y = (tmp1.Y + (-4f * _ZoomSetting) - (f.Height));
												break;
											case 3:
												tmp2.X = (tmp1.X + ((7f * _ZoomSetting) - (f.Size)));
												tmp2.Y = (tmp1.Y + (5f * _ZoomSetting));
												break;
											case 1:
												tmp2.X = (tmp1.X - (8f * _ZoomSetting) - ((f.Size) * (charTmp.Length - 1)));
												tmp2.Y = (tmp1.Y + (5f * _ZoomSetting));
												break;
											default:
												tmp2.X = (tmp1.X - (8f * _ZoomSetting) - ((f.Size) * (charTmp.Length - 1)));
												tmp2.Y = (tmp1.Y + (-4f * _ZoomSetting) - (f.Height));
												break;
										}
										G.DrawString(charTmp, f, bObj, tmp2);
									}
									break;
								// Altro is a filled disc 8 cells across centred on DrawPoint1,
								// without the half-cell shift used by Sensore and Luce. Its labels
								// sit 2 to 3 cells from the centre, against 4 to 5 for those
								// types.
								case TIPO_DISEGNO.Altro:
									tmp1 = o[i].DrawPoint1;
									G.FillEllipse(bObj, tmp1.X - 4f * _ZoomSetting, tmp1.Y - 4f * _ZoomSetting,
															8f * _ZoomSetting, 8f * _ZoomSetting);
									if (intTmp > 0) {
										switch (o[i].Rotation) {
											case 2:
												tmp2.X = (tmp1.X + ((6f * _ZoomSetting) - (f.Size)));
												tmp2.Y = (tmp1.Y + (-2f * _ZoomSetting) - (f.Height));
												break;
											case 3:
												tmp2.X = (tmp1.X + ((6f * _ZoomSetting) - (f.Size)));
												tmp2.Y = (tmp1.Y + (3f * _ZoomSetting));
												break;
											case 1:
												tmp2.X = (tmp1.X - (8f * _ZoomSetting) - ((f.Size) * (charTmp.Length - 1)));
												tmp2.Y = (tmp1.Y + (3f * _ZoomSetting));
												break;
											default:
												tmp2.X = (tmp1.X - (8f * _ZoomSetting) - ((f.Size) * (charTmp.Length - 1)));
												tmp2.Y = (tmp1.Y + (-2f * _ZoomSetting) - (f.Height));
												break;
										}
										G.DrawString(charTmp, f, bObj, tmp2);
									}
									break;
								// DrawAreaSens returns the rectangle's top-left corner, which
								// anchors the label. Only the selected area in the current mode
								// gets one, showing its 1-based position: index 0 shows 1, and the
								// byte cast turns index 255 into 0.
								case TIPO_DISEGNO.AreaSensibile:
									tmp1 = DrawAreaSens(G, pObj, o[i].DrawPoint1, o[i].DrawPoint2);
									if ((i == _objSel) && (iZA == _drawObj)) {
										intTmp = (byte)(i + 1);
										G.DrawString(intTmp.ToString(), f, bObj, tmp1);
									}
									break;
								default:
									break;
							}
							// Pens and brushes are created for each item because colour and width
							// vary, and they are disposed after each item.
							pObj.Dispose();
							bObj.Dispose();
						}
						// This repeats the start test. Neither value changes while drawing, so the
						// direction stays fixed for the whole loop.
						if ((_drawObj == 0) && (_areaSel == -1)) {
							iZA = (byte)(iZA - 1);
						} else {
							iZA = (byte)(iZA + 1);
						}
					}
					f.Dispose();
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// base.OnPaint runs first and raises Paint. DrawGrid then clears with BackColor, which
		/// covers what was painted before, and redraws the whole drawing. Exceptions are caught and
		/// dropped here too.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			try {
				if (_redrawEnable) {
					base.OnPaint(e);
					Graphics G = e.Graphics;
					DrawGrid(G);
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Draws a rectangle over the cells from point1 through point2. point2 moves one cell down
		/// and right so its cell is included, and a negative width or height is made positive,
		/// taking that left or top edge from point2. Example at zoom 4, (8,8)-(16,12): point2
		/// becomes (20,16), giving a 12 by 8 rectangle at (8,8). The fill uses the pen's colour at
		/// alpha 128 and the outline at alpha 160.
		/// </summary>
		public PointF DrawAreaSens(Graphics G, Pen pObj, PointF point1, PointF point2) {
			SolidBrush AreaSensCol = new SolidBrush(Color.FromArgb(128, pObj.Color.R, pObj.Color.G, pObj.Color.B));
			// pTmp is the caller's pen object itself, so setting its colour changes the caller's
			// pen. DrawGrid disposes that pen after the item is drawn.
			Pen pTmp = pObj;
			point2.X = point2.X + _ZoomSetting;
			point2.Y = point2.Y + _ZoomSetting;
			float intX = (point2.X - point1.X);
			float intY = (point2.Y - point1.Y);
			if (intX < 0) {
				intX = Math.Abs(intX);
				point1.X = point2.X;
			}
			if (intY < 0) {
				intY = Math.Abs(intY);
				point1.Y = point2.Y;
			}
			pTmp.Color = Color.FromArgb(160, pObj.Color.R, pObj.Color.G, pObj.Color.B);
			G.DrawRectangle(pTmp, point1.X, point1.Y, intX, intY);
			G.FillRectangle(AreaSensCol, point1.X, point1.Y, intX, intY);
			AreaSensCol.Dispose();
			return point1;
		}

		/// <summary>
		/// Turns pixel points into whole cells with Math.Round, whose default sends halves to the
		/// even neighbour. It then rebuilds the draw points from those cells, so a new item always
		/// lands on the grid. Example at zoom 4, point (10,7): X1 = Round(2.5) = 2 and Y1 =
		/// Round(1.75) = 2, drawn at (8,8). The item is added to the list of the current mode and
		/// becomes the selection.
		/// </summary>
		public void AddObjs(TIPO_DISEGNO idObj, PointF point1, PointF point2) {
			ObjType tmp = new ObjType();
			tmp.Id = idObj;
			tmp.X1 = (short)Math.Round(point1.X / _ZoomSetting);
			tmp.Y1 = (short)Math.Round(point1.Y / _ZoomSetting);
			tmp.X2 = (short)Math.Round(point2.X / _ZoomSetting);
			tmp.Y2 = (short)Math.Round(point2.Y / _ZoomSetting);
			tmp.DrawPoint1 = new PointF(tmp.X1 * _ZoomSetting, tmp.Y1 * _ZoomSetting);
			tmp.DrawPoint2 = new PointF(tmp.X2 * _ZoomSetting, tmp.Y2 * _ZoomSetting);
			tmp.Rotation = 0;
			tmp.Zone = 0;
			tmp.Command = 0;
			tmp.AreaSensibile = 0;
			if (_drawObj != 1) {
				objs.Add(tmp);
				_objSel = objs.Count - 1;
			} else {
				areas.Add(tmp);
				_objSel = areas.Count - 1;
			}
			Invalidate();
		}

		/// <summary>
		/// Takes points that are already in cells and truncates them to short instead of rounding,
		/// so 2.9 becomes 2. Otherwise it works like AddObjs.
		/// </summary>
		public void AddObjsOrgSize(TIPO_DISEGNO idObj, PointF point1, PointF point2) {
			ObjType tmp = new ObjType();
			tmp.Id = idObj;
			tmp.X1 = (short)point1.X;
			tmp.Y1 = (short)point1.Y;
			tmp.X2 = (short)point2.X;
			tmp.Y2 = (short)point2.Y;
			tmp.DrawPoint1 = new PointF(tmp.X1 * _ZoomSetting, tmp.Y1 * _ZoomSetting);
			tmp.DrawPoint2 = new PointF(tmp.X2 * _ZoomSetting, tmp.Y2 * _ZoomSetting);
			tmp.Rotation = 0;
			tmp.Zone = 0;
			tmp.Command = 0;
			tmp.AreaSensibile = 0;
			if (_drawObj != 1) {
				objs.Add(tmp);
				_objSel = objs.Count - 1;
			} else {
				areas.Add(tmp);
				_objSel = areas.Count - 1;
			}
			Invalidate();
		}

		/// <summary>
		/// Hit test for line items. It returns true when point lies on the segment between the two
		/// draw points stroked with a pen 3 cells wide, the width DrawGrid uses for Muro. It
		/// returns false in area mode, and iobj must be a valid objs index.
		/// </summary>
		public Boolean SelLine(int iobj, PointF point) {
			if (_drawObj == 1) {
				return false;
			}
			int x1, y1, x2, y2;
			x1 = (int)objs[iobj].DrawPoint1.X;
			y1 = (int)objs[iobj].DrawPoint1.Y;
			x2 = (int)objs[iobj].DrawPoint2.X;
			y2 = (int)objs[iobj].DrawPoint2.Y;
			GraphicsPath path = new GraphicsPath();
			path.AddLine(x1, y1, x2, y2);
			if (path.IsOutlineVisible(point, new Pen(Color.White, _ZoomSetting * 3))) {
				path.Dispose();
				return true;
			}
			path.Dispose();
			return false;
		}

		/// <summary>
		/// Box test over a 20-cell square beside DrawPoint1, edges included, placed by the same
		/// bits as the Porta drawing. Bits 4 and 2 put it down and to the left, bit 1 without bit 4
		/// puts it up and to the right, and every other case puts it down and to the right; bit 8
		/// is not used. Example at zoom 2 with DrawPoint1 (40,40) and Rotation 0: x 40..80, y
		/// 40..80.
		/// </summary>
		public Boolean SelPorta(int iobj, PointF point) {
			if (_drawObj == 1) {
				return false;
			}
			int x1, y1, x2, y2;
			if ((objs[iobj].Rotation & 4) > 0) {
				if ((objs[iobj].Rotation & 2) > 0) {
					x1 = (int)objs[iobj].DrawPoint1.X - (int)(_ZoomSetting * 20);
					y1 = (int)objs[iobj].DrawPoint1.Y;
					x2 = (int)objs[iobj].DrawPoint1.X;
					y2 = (int)objs[iobj].DrawPoint1.Y + (int)(_ZoomSetting * 20);
				} else {
					x1 = (int)objs[iobj].DrawPoint1.X;
					y1 = (int)objs[iobj].DrawPoint1.Y;
					x2 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 20);
					y2 = (int)objs[iobj].DrawPoint1.Y + (int)(_ZoomSetting * 20);
				}
			} else {
				if ((objs[iobj].Rotation & 1) > 0) {
					x1 = (int)objs[iobj].DrawPoint1.X;
					y1 = (int)objs[iobj].DrawPoint1.Y - (int)(_ZoomSetting * 20);
					x2 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 20);
					y2 = (int)objs[iobj].DrawPoint1.Y;
				} else {
					x1 = (int)objs[iobj].DrawPoint1.X;
					y1 = (int)objs[iobj].DrawPoint1.Y;
					x2 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 20);
					y2 = (int)objs[iobj].DrawPoint1.Y + (int)(_ZoomSetting * 20);
				}
			}
			if ((point.X <= x2) && (point.X >= x1)
				&& (point.Y <= y2) && (point.Y >= y1)) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Box test on an area's draw points, false in object mode. A zero width or height is first
		/// widened by one cell, and then reversed corners are swapped. Example at zoom 4,
		/// (20,8)-(8,8): the height is 0, so y2 becomes 12; the width is -12, so x runs 8..20; the
		/// hit box is 8..20 by 8..12.
		/// </summary>
		public Boolean SelArea(int iobj, PointF point) {
			if (_drawObj == 0) {
				return false;
			}
			int x1, y1, x2, y2, intTmp, intTmp2;
			x1 = (int)areas[iobj].DrawPoint1.X;
			y1 = (int)areas[iobj].DrawPoint1.Y;
			x2 = (int)areas[iobj].DrawPoint2.X;
			y2 = (int)areas[iobj].DrawPoint2.Y;
			intTmp = x2 - x1;
			intTmp2 = y2 - y1;
			if (intTmp == 0) {
				x2 += (int)_ZoomSetting;
			}
			if (intTmp2 == 0) {
				y2 += (int)_ZoomSetting;
			}
			if (intTmp < 0) {     //x2-x1
				intTmp = x2;
				x2 = x1;
				x1 = intTmp;
			}
			if (intTmp2 < 0) {     //y2-y1
				intTmp2 = y2;
				y2 = y1;
				y1 = intTmp2;
			}
			if ((point.X <= x2) && (point.X >= x1)
				&& (point.Y <= y2) && (point.Y >= y1)) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Repaints only when something was selected, and leaves _areaSel alone.
		/// </summary>
		public void DeSelObjs() {
			if (_objSel >= 0) {
				_objSel = -1;
				Invalidate();
			}
		}

		/// <summary>
		/// Picks the topmost hit by scanning from the end, the order drawn last. Area mode
		/// considers only AreaSensibile entries. The selection is cleared first, so a miss leaves
		/// -1, and the control repaints in either case.
		/// </summary>
		public void SelObjs(PointF point) {
			int i;
			_objSel = -1;
			if (_drawObj == 1) {
				for (i = areas.Count - 1; i >= 0; i--) {
					if ((areas[i].Id == TIPO_DISEGNO.AreaSensibile) && (SelArea(i, point) == true)) {
						_objSel = i;
						break;
					}
				}
			} else {
				// Each entry is checked only by the test for its own Id: SelLine for Muro,
				// Finestra and Cancello, SelPorta for Porta, and a box of 5 cells each way around
				// DrawPoint1 for Sensore, Luce and Altro. The box edges are truncated to int, so
				// zoom 2.5 around X 10 gives -2..22.
				for (i = objs.Count - 1; i >= 0; i--) {
					if (((objs[i].Id == TIPO_DISEGNO.Muro) || (objs[i].Id == TIPO_DISEGNO.Finestra) || (objs[i].Id == TIPO_DISEGNO.Cancello)) && (SelLine(i, point) == true)) {
						_objSel = i;
						break;
					} else if ((objs[i].Id == TIPO_DISEGNO.Porta) && (SelPorta(i, point) == true)) {
						_objSel = i;
						break;
					} else if (((objs[i].Id == TIPO_DISEGNO.Sensore) || (objs[i].Id == TIPO_DISEGNO.Luce) || (objs[i].Id == TIPO_DISEGNO.Altro))
						&& ((point.X >= ((int)(objs[i].DrawPoint1.X - _ZoomSetting * 5)))
						&& (point.X <= ((int)(objs[i].DrawPoint1.X + _ZoomSetting * 5)))
						&& (point.Y >= ((int)(objs[i].DrawPoint1.Y - _ZoomSetting * 5)))
						&& (point.Y <= ((int)(objs[i].DrawPoint1.Y + _ZoomSetting * 5))))) {

						_objSel = i;
						break;
					}
				}
			}
			Invalidate();
		}

		/// <summary>
		/// Runs the same hit tests as SelObjs but changes no state. With iobj -1 it returns the
		/// topmost hit. Otherwise it returns iobj only if that entry is hit, whatever lies above
		/// it, and -1 if not. Example with entries 1 and 3 both hit: iobj 1 gives 1, iobj -1 gives
		/// 3, and iobj 2 gives -1.
		/// </summary>
		public int ObjIsSel(int iobj, PointF point) {
			int i;

			if (_drawObj == 1) {
				for (i = areas.Count - 1; i >= 0; i--) {
					if ((areas[i].Id == TIPO_DISEGNO.AreaSensibile) && (SelArea(i, point) == true)) {
						if (iobj == -1) {
							return i;
						}
						if (iobj == i) {
							return i;
						}
					}
				}
			} else {
				for (i = objs.Count - 1; i >= 0; i--) {
					if (((objs[i].Id == TIPO_DISEGNO.Muro) || (objs[i].Id == TIPO_DISEGNO.Finestra) || (objs[i].Id == TIPO_DISEGNO.Cancello)) && (SelLine(i, point) == true)) {
						if (iobj == -1) { return i; }
						if (iobj == i) { return i; }
					} else if ((objs[i].Id == TIPO_DISEGNO.Porta) && (SelPorta(i, point) == true)) {
						if (iobj == -1) { return i; }
						if (iobj == i) { return i; }
					} else if (((objs[i].Id == TIPO_DISEGNO.Sensore) || (objs[i].Id == TIPO_DISEGNO.Luce) || (objs[i].Id == TIPO_DISEGNO.Altro))
						&& ((point.X >= ((int)(objs[i].DrawPoint1.X - _ZoomSetting * 5)))
						&& (point.X <= ((int)(objs[i].DrawPoint1.X + _ZoomSetting * 5)))
						&& (point.Y >= ((int)(objs[i].DrawPoint1.Y - _ZoomSetting * 5)))
						&& (point.Y <= ((int)(objs[i].DrawPoint1.Y + _ZoomSetting * 5))))) {

						if (iobj == -1) { return i; }
						if (iobj == i) { return i; }
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns which handle of entry iobj lies under point: 0 for none, 1 and 2 for the two
		/// ends, and for Porta also 3. The entry is read from the list of the current mode with no
		/// range check.
		/// </summary>
		public Byte ObjIsSelBorder(int iobj, PointF point) {
			int x1, y1, x2, y2, x3, y3, x4, y4;
			GraphicsPath path;
			int xp1, yp1, xp2, yp2;

			// For areas, the corners are sorted first. Handle 1 is a box at the top-left corner
			// and handle 2 one at the bottom-right. Each handle is 5 cells each way, or half the
			// side when that side is 10 cells or less. Example at zoom 2, area 0..40 by 0..10:
			// handle 1 is 0..10 by 0..5 and handle 2 is 30..40 by 5..10. Handle 1 wins where both
			// overlap.
			if (_drawObj == 1) {
				x1 = (int)areas[iobj].DrawPoint1.X;
				y1 = (int)areas[iobj].DrawPoint1.Y;
				x2 = (int)areas[iobj].DrawPoint2.X;
				y2 = (int)areas[iobj].DrawPoint2.Y;
				x3 = x2 - x1;
				y3 = y2 - y1;
				if (x3 < 0) {     //x2-x1
					x3 = x2;
					x2 = x1;
					x1 = x3;
					x3 = x2 - x1;
				}
				if (y3 < 0) {     //y2-y1
					y3 = y2;
					y2 = y1;
					y1 = y3;
					y3 = y2 - y1;
				}
				x4 = ((x1 + ((x3 > (int)(_ZoomSetting * 10)) ? (int)(_ZoomSetting * 5) : (x3 / 2))));
				y4 = ((y1 + ((y3 > (int)(_ZoomSetting * 10)) ? (int)(_ZoomSetting * 5) : (y3 / 2))));
				if ((point.X <= x4) && (point.X >= x1)
					&& (point.Y <= y4) && (point.Y >= y1)) {
					return 1;
				}
				x4 = ((x2 - ((x3 > (int)(_ZoomSetting * 10)) ? (int)(_ZoomSetting * 5) : (x3 / 2))));
				y4 = ((y2 - ((y3 > (int)(_ZoomSetting * 10)) ? (int)(_ZoomSetting * 5) : (y3 / 2))));
				if ((point.X <= x2) && (point.X >= x4)
					&& (point.Y <= y2) && (point.Y >= y4)) {
					return 2;
				}
				return 0;
			} else {
				// For line items, each end gets a short diagonal path of one cell either way
				// through it, tested with a pen 5 cells wide. The first end is tested first, so it
				// wins when the two overlap.
				if ((objs[iobj].Id == TIPO_DISEGNO.Muro) || (objs[iobj].Id == TIPO_DISEGNO.Finestra) || (objs[iobj].Id == TIPO_DISEGNO.Cancello)) {
					x1 = (int)objs[iobj].DrawPoint1.X;
					y1 = (int)objs[iobj].DrawPoint1.Y;
					path = new GraphicsPath();
					path.AddLine((x1 - _ZoomSetting), (y1 - _ZoomSetting), (x1 + _ZoomSetting), (y1 + _ZoomSetting));
					if (path.IsOutlineVisible(point, new Pen(Color.White, _ZoomSetting * 5))) {
						path.Dispose();
						return 1;
					}
					path.Dispose();
					x2 = (int)objs[iobj].DrawPoint2.X;
					y2 = (int)objs[iobj].DrawPoint2.Y;
					path = new GraphicsPath();
					path.AddLine((x2 - _ZoomSetting), (y2 - _ZoomSetting), (x2 + _ZoomSetting), (y2 + _ZoomSetting));
					if (path.IsOutlineVisible(point, new Pen(Color.White, _ZoomSetting * 5))) {
						path.Dispose();
						return 2;
					}
					path.Dispose();
				} else if (objs[iobj].Id == TIPO_DISEGNO.Porta) {
					if ((objs[iobj].Rotation & 4) > 0) {
						if ((objs[iobj].Rotation & 2) > 0) {
							xp1 = (int)objs[iobj].DrawPoint1.X - (int)(_ZoomSetting * 20);
							yp1 = (int)objs[iobj].DrawPoint1.Y;
							xp2 = (int)objs[iobj].DrawPoint1.X - (int)(_ZoomSetting * 17);
							yp2 = (int)objs[iobj].DrawPoint1.Y + (int)(_ZoomSetting * 20);
						} else {
							xp1 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 17);
							yp1 = (int)objs[iobj].DrawPoint1.Y;
							xp2 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 20);
							yp2 = (int)objs[iobj].DrawPoint1.Y + (int)(_ZoomSetting * 20);
						}
					} else {
						if ((objs[iobj].Rotation & 1) > 0) {
							xp1 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 17);
							yp1 = (int)objs[iobj].DrawPoint1.Y - (int)(_ZoomSetting * 20);
							xp2 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 20);
							yp2 = (int)objs[iobj].DrawPoint1.Y;
						} else {
							xp1 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 17);
							yp1 = (int)objs[iobj].DrawPoint1.Y;
							xp2 = (int)objs[iobj].DrawPoint1.X + (int)(_ZoomSetting * 20);
							yp2 = (int)objs[iobj].DrawPoint1.Y + (int)(_ZoomSetting * 20);
						}
					}
					if ((point.X <= xp2) && (point.X >= xp1)
						&& (point.Y <= (yp1 + (int)(_ZoomSetting * 5))) && (point.Y >= yp1)) {
						return 1;
					}
					if ((point.X <= xp2) && (point.X >= xp1)
						&& (point.Y <= (yp2 - (int)(_ZoomSetting * 5))) && (point.Y >= (yp1 + (int)(_ZoomSetting * 5)))) {
						return 2;
					}
					if ((point.X <= xp2) && (point.X >= xp1)
						&& (point.Y <= yp2) && (point.Y >= yp1)) {
						return 3;
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Sets both ends of the selected item from pixel points, snapped to cells as in AddObjs.
		/// The change is kept only if the result spans at least one cell or the Id is a type drawn
		/// from DrawPoint1 alone (Altro, Luce, Porta, Sensore). Example at zoom 4: points (8,8) and
		/// (9,9) both round to cell (2,2), so a Muro keeps its old ends. The span is written to the
		/// console, and the control repaints either way.
		/// </summary>
		public void MoveSelObjs(PointF point1, PointF point2) {
			List<ObjType> o;
			if (_drawObj != 1) {
				o = objs;
			} else {
				o = areas;
			}
			if ((_objSel >= 0) && (_objSel < o.Count)) {
				ObjType tmp = o[_objSel];
				tmp.X1 = (short)Math.Round(point1.X / _ZoomSetting);
				tmp.Y1 = (short)Math.Round(point1.Y / _ZoomSetting);
				tmp.X2 = (short)Math.Round(point2.X / _ZoomSetting);
				tmp.Y2 = (short)Math.Round(point2.Y / _ZoomSetting);
				tmp.DrawPoint1 = new PointF(tmp.X1 * _ZoomSetting, tmp.Y1 * _ZoomSetting);
				tmp.DrawPoint2 = new PointF(tmp.X2 * _ZoomSetting, tmp.Y2 * _ZoomSetting);
				if ((Math.Abs(tmp.X1 - tmp.X2) >= 1) || (Math.Abs(tmp.Y1 - tmp.Y2) >= 1) ||
					(tmp.Id == TIPO_DISEGNO.Altro) || (tmp.Id == TIPO_DISEGNO.Luce) ||
					(tmp.Id == TIPO_DISEGNO.Porta) || (tmp.Id == TIPO_DISEGNO.Sensore)) {
					int i = Math.Abs(tmp.X1 - tmp.X2);
					Console.WriteLine(i.ToString() + " x " + Math.Abs(tmp.Y1 - tmp.Y2).ToString());
					o[_objSel] = tmp;
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Stores rot with no range check. DrawGrid reads it as 0 to 3 for label placement, and
		/// Finestra and Cancello index a four-entry table with it. For Porta it is read as the bit
		/// flags 1, 2, 4 and 8.
		/// </summary>
		public void RotateSelObjs(short rot) {
			List<ObjType> o;
			if (_drawObj != 1) {
				o = objs;
			} else {
				o = areas;
			}
			if ((_objSel >= 0) && (_objSel < o.Count)) {
				ObjType tmp = o[_objSel];
				tmp.Rotation = rot;
				o[_objSel] = tmp;
				Invalidate();
			}
		}

		/// <summary>
		/// iprog picks the field: 0 for Zone, 1 for Command, 2 for AreaSensibile. Other values
		/// leave the entry unchanged but still repaint. A nonzero Zone takes precedence in the
		/// label, so a new Command is not shown while Zone is nonzero.
		/// </summary>
		public void ProgSelObjs(int iprog, byte ivalue) {
			List<ObjType> o;
			if (_drawObj != 1) {
				o = objs;
			} else {
				o = areas;
			}
			if ((_objSel >= 0) && (_objSel < o.Count)) {
				ObjType tmp = o[_objSel];
				switch (iprog) {
					case 0:
						tmp.Zone = ivalue;
						break;
					case 1:
						tmp.Command = ivalue;
						break;
					case 2:
						tmp.AreaSensibile = ivalue;
						break;
					default:
						break;
				}
				o[_objSel] = tmp;
				Invalidate();
			}
		}

		/// <summary>
		/// Removes the selected entry and clears the selection. Later entries shift down one index,
		/// so an index held elsewhere, such as _areaSel after an area is deleted, may then name a
		/// different entry.
		/// </summary>
		public void DeleteSelObjs() {
			List<ObjType> o;
			if (_drawObj != 1) {
				o = objs;
			} else {
				o = areas;
			}
			if ((_objSel >= 0) && (_objSel < o.Count)) {
				o.RemoveAt(_objSel);
				_objSel = -1;
				Invalidate();
			}
		}

		/// <summary>
		/// Backing field for RedrawEnable; painting is on by default.
		/// </summary>
		private bool _redrawEnable = true;
		/// <summary>
		/// Empties both lists and clears _objSel. _areaSel keeps its value.
		/// </summary>
		public void DeleteAllObjs() {
			_objSel = -1;
			if (objs.Count > 0) {
				objs.RemoveAll(AllObject);
			}
			if (areas.Count > 0) {
				areas.RemoveAll(AllObject);
			}
			Invalidate();
		}
		/// <summary>
		/// Empties only the list that drawObj names (1 for areas, any other value for objs) and
		/// leaves _objSel unchanged.
		/// </summary>
		public void DeleteAllObjs(int drawObj) {
			if (drawObj == 1) {
				if (areas.Count > 0) {
					areas.RemoveAll(AllObject);
				}
			} else {
				if (objs.Count > 0) {
					objs.RemoveAll(AllObject);
				}
			}
			Invalidate();
		}
		/// <summary>
		/// Predicate for RemoveAll that matches every entry, so each call empties the list.
		/// </summary>
		private static bool AllObject(ObjType s) {
			return true;
		}
	}
}
