/*
 * Handles the main form's side of device transfers and the floor-plan drawing panel. Results from
 * the programmer arrive in programmer_OnProgramming, which re-enables the form, reacts to each
 * result and operation pair, and routes control updates through Invoke; a successful read
 * deserializes the device buffer into dp and reloads the current plan. The PnlJalsavo mouse
 * handlers share state fields: idObj is the chosen tool, m_point1/m_point2 hold points in zoomed
 * panel pixels, m_Drawing and x2y2Obj track a two-click draw, and idObjMove/idObjResize mark a
 * drag. A finished object goes to the panel in zoomed pixels and to dp in unzoomed units, and then
 * CheckDataProgrammingChange updates the title's unsaved marker. While the thread tr is alive, the
 * mouse handlers do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace ProgJalsavo
{
	public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Locks the form while a device operation runs; programmer_OnProgramming undoes this by
        /// invoking EnableMainForm as its first step.
        /// </summary>
        private void DisableMainForm()
        {
            foreach (Control c in this.Controls)
            {
                // Matches the exact Panel type only, so controls of classes derived from Panel
                // keep their state here.
                if (c.GetType() == typeof(System.Windows.Forms.Panel))
                {
                    c.Enabled = false;
                }
            }

            StatusLabelPort.Enabled = false;

            MnuMain.Enabled = false;

            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Rebuilds the drawing objects of the plan at index iPiantina from the model after dp has
        /// been refilled by a device read.
        /// </summary>
        private void SetFields(DataProgramming dp)
        {
            loadObjPiantina(iPiantina);
        }

        /// <summary>
        /// Reports whether one more object of the given kind still fits in the current plan. It
        /// reads the serialized size that dp records for plan iPiantina and compares it against a
        /// per-kind ceiling. Example: with a recorded size of 1017, an Oggetto (ceiling 1018) is
        /// allowed, but an OggettoSensibile (ceiling 1016) is refused.
        /// </summary>
        private bool checkAddObjAreas(ID_DISEGNO idd)
        {
            int[] sizeMapSer = this.dp.sizeMapSerialized;
            int serPianta = sizeMapSer[iPiantina];
            // Ceiling for any kind not named in the switch below.
            int check_value = 1024;
            switch (idd)
            {
                case ID_DISEGNO.AreaSensibile:
                    check_value = 1019;
                    break;

                case ID_DISEGNO.Muro:
                    check_value = 1020;
                    break;
                
                case ID_DISEGNO.Oggetto:
                    check_value = 1018;
                    break;
                
                case ID_DISEGNO.OggettoSensibile:
                    check_value = 1016;
                    break;

                case ID_DISEGNO.Nessuno:
                    check_value = 1023;
                    break;
            }

            // Reaching the ceiling refuses the addition, so the test is >= rather than >.
            if (serPianta >= check_value)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Keeps the last character of the window title as an unsaved-changes marker: "*" when dp
        /// differs from dp_backup and a space when it matches. bParamChanged records the current
        /// marker, so the title is rewritten only when the state flips and repeated calls leave it
        /// alone.
        /// </summary>
        private void CheckDataProgrammingChange()
        {
            if (dp.Equals(dp_backup))
            {
                if (bParamChanged)
                {
                    bParamChanged = false;

                    // Replaces the final character in place, which assumes the title already ends
                    // in a marker slot.
                    this.Text = this.Text.Remove(this.Text.Length - 1);
                    this.Text += " ";
                }
            }
            else
            {
                if (!bParamChanged)
                {
                    bParamChanged = true;

                    this.Text = this.Text.Remove(this.Text.Length - 1);
                    this.Text += "*";
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after a successful read. For non-administrator users it turns
        /// viewObject on before the change marker is recomputed against the backup.
        /// </summary>
        private void CheckDataProgrammingChangeAfterReading()
        {
            if (!administratorTool) 
            {
                viewObject = true;
            }
            CheckDataProgrammingChange();
        }

        /// <summary>
        /// Shows the secondary form and hides this one. Clearing scrForm afterwards makes the null
        /// checks at the end of programmer_OnProgramming skip it on later results.
        /// </summary>
        private void ShowScrForm()
        {
            this.scrForm.Visible = true;
            this.Visible = false;
            this.scrForm = null;
        }

        /// <summary>
        /// Passes the image bytes from an image read on to the secondary form.
        /// </summary>
        private void LoadImagesToForm(byte[][] imgByteConv)
        {
            scrForm.LoadImagesToForm(imgByteConv);
        }

#region Gestori delegati programmatore

        /// <summary>
        /// Handles the completion of every programmer operation. Each UI change goes through Invoke
        /// so that it runs on the form's thread. Dispatch is first on TypeResult (Ok, DeviceError,
        /// PortError, TimeoutError, and anything else treated as a failure) and then on TypeEvent.
        /// Every branch ends by hiding the progress indicator and its text.
        /// </summary>
        private void programmer_OnProgramming(object sender, ProgEventArgs e)
        {
            // Re-enables the form before any message box is shown, so the user can interact again
            // whatever the outcome.
            this.Invoke(new DelegateVoidParameter(EnableMainForm));

            if (e.TypeResult == TYPE_RESULT.Ok)
            {
                if (e.TypeEvent == TYPE_EVENT.Reading)
                {
                    byte[] buffer = programmer.Buffer;

                    // The model must be refilled from the device buffer before SetFields and the
                    // change check. Both read dp, and the check compares it with dp_backup.
                    this.dp.Deserialize(buffer);

                    this.Invoke(new DelegateProgrammingParameter(SetFields), new object[] { dp });
                    this.Invoke(new DelegateVoidParameter(CheckDataProgrammingChangeAfterReading));

                    MessageBox.Show(GetLabel("MsgLoadOk"));

                    this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
                }
                else if (e.TypeEvent == TYPE_EVENT.Programming)
                {
                    MessageBox.Show(GetLabel("MsgProgOk"));

                    this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
                }
                else if (e.TypeEvent == TYPE_EVENT.ImageProgramming)
                {
                    MessageBox.Show(GetLabel("MsgPrgImageOk"));

                    this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
                }
                else if (e.TypeEvent == TYPE_EVENT.ImageReading)
                {
                    // Image bytes are loaded only while the secondary form exists and is still
                    // hidden; after ShowScrForm, scrForm is null and this is skipped.
                    if (scrForm != null)
                    {
                        if (!scrForm.Visible)
                        {
                            this.Invoke(new DelegateArrayParameter(LoadImagesToForm), new object[] { programmer.Buffer2 });
                        }
                    }
                    MessageBox.Show(GetLabel("MsgLoadImageOk"));

                    this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
                }
                else if (e.TypeEvent == TYPE_EVENT.MessageProgramming)
                {
                    this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                    // bProgramMessage picks how the result is reported: true uses a plain message
                    // box; false forwards it to messageForm, but only while that form has not been
                    // disposed.
                    if (bProgramMessage)
                    {
                        System.Windows.Forms.MessageBox.Show(GetLabel("MsgProgOk"));
                    }
                    else
                    {
                        if (!messageForm.IsDisposed)
                        {
                            this.Invoke(new DelegateVoidParameter(messageForm.End_Programming));
                        }
                    }
                    this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
                }
                else if (e.TypeEvent == TYPE_EVENT.LanguageVerify)
                {
                    this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                    if (!messageForm.IsDisposed)
                    {
                        // The device reply for a language check is read as ASCII text and handed
                        // to the message form.
                        string voice = System.Text.Encoding.ASCII.GetString(programmer.Buffer);
                        this.Invoke(new DelegateStringParameter(messageForm.End_Verify), voice);
                    }

                    this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
                }
            }
            else if (e.TypeResult == TYPE_RESULT.DeviceError)
            {
                // Clears and hides the device status label on the UI thread, because the label is
                // a control.
                this.Invoke(new DelegateVoidParameter(delegate
                {
                    StatusLabelDevice.Text = "";
                    StatusLabelDevice.Visible = false;
                }));

                MessageBox.Show(GetLabel("MsgWarnDevice"), GetLabel("MsgWarning"));

                // For speech operations started from the message form, the form is told the
                // operation was cancelled so it can leave its busy state.
                if (e.TypeEvent == TYPE_EVENT.LanguageVerify || e.TypeEvent == TYPE_EVENT.MessageProgramming)
                {
                    if (!bProgramMessage)
                    {
                        if (!messageForm.IsDisposed)
                        {
                            this.Invoke(new DelegateVoidParameter(messageForm.Cancel_Programming));
                        }
                    }
                }

                this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
            }
            else if (e.TypeResult == TYPE_RESULT.PortError)
            {
                // Puts the port error text on the progress label before the dialog appears, so it
                // is visible while the dialog is open.
                this.Invoke(new DelegateStringParameter(SetText), new object[] { GetLabel("LblPortErr") });

                if (e.TypeEvent == TYPE_EVENT.MessageProgramming || e.TypeEvent == TYPE_EVENT.LanguageVerify)
                {
                    if (bProgramMessage)
                    {
                        string msg = GetLabel("MsgPortErr");
                        string caption = GetLabel("MsgCapPortErr");

                        System.Windows.Forms.MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (!messageForm.IsDisposed)
                        {
                            this.Invoke(new DelegateVoidParameter(messageForm.PortError_Programming));
                            // A failed language check also disables programming on the message
                            // form.
                            if (e.TypeEvent == TYPE_EVENT.LanguageVerify) this.Invoke(new DelegateVoidParameter(messageForm.DisableProgam));
                        }
                    }
                }
                else
                {
                    string msg = GetLabel("MsgPortErr");
                    MessageBox.Show(msg, GetLabel("MsgCapPortErr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
            }
            else if (e.TypeResult == TYPE_RESULT.TimeoutError)
            {
                // Mirrors the port-error branch, with the timeout labels and the matching message
                // form callback.
                this.Invoke(new DelegateStringParameter(SetText), new object[] { GetLabel("LblTimeErr") });

                if (e.TypeEvent == TYPE_EVENT.MessageProgramming || e.TypeEvent == TYPE_EVENT.LanguageVerify)
                {
                    if (bProgramMessage)
                    {
                        string msg = GetLabel("MsgTimeErr");
                        string caption = GetLabel("MsgCapTimeErr");

                        System.Windows.Forms.MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (!messageForm.IsDisposed)
                        {
                            this.Invoke(new DelegateVoidParameter(messageForm.TimeoutError_Programming));
                            if (e.TypeEvent == TYPE_EVENT.LanguageVerify) this.Invoke(new DelegateVoidParameter(messageForm.DisableProgam));
                        }
                    }
                }
                else
                {
                    string msg = GetLabel("MsgTimeErr");
                    MessageBox.Show(msg, GetLabel("MsgCapTimeErr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
            }
            else 
            {
                // Any other result counts as a failure of the operation named by TypeEvent. Each
                // operation gets its own label text and message.
                if (e.TypeEvent == TYPE_EVENT.Programming)
                {
                    this.Invoke(new DelegateStringParameter(SetText), new object[] { GetLabel("LblProgErr") });
                    MessageBox.Show(GetLabel("MsgProgErr"));
                }
                else if (e.TypeEvent == TYPE_EVENT.ImageProgramming)
                {
                    this.Invoke(new DelegateStringParameter(SetText), new object[] { GetLabel("LblPrgImageErr") });
                    MessageBox.Show(GetLabel("MsgPrgImageErr"));
                }
                else if (e.TypeEvent == TYPE_EVENT.ImageReading)
                {
                    this.Invoke(new DelegateStringParameter(SetText), new object[] { GetLabel("LblLoadImageErr") });
                    MessageBox.Show(GetLabel("MsgLoadImageErr"));
                }
                else if (e.TypeEvent == TYPE_EVENT.Reading)
                {
                    this.Invoke(new DelegateStringParameter(SetText), new object[] { GetLabel("LblLoadErr") });
                    MessageBox.Show(GetLabel("MsgLoadErr"));
                }
                else if (e.TypeEvent == TYPE_EVENT.MessageProgramming)
                {
                    this.Invoke(new DelegateStringParameter(SetText), new object[] { GetLabel("LblPrgSpeechErr") });
                    if (bProgramMessage)
                    {
                        System.Windows.Forms.MessageBox.Show(GetLabel("MsgPrgSpeechErr"));
                    }
                    else
                    {
                        if (!messageForm.IsDisposed)
                        {
                            this.Invoke(new DelegateVoidParameter(messageForm.Error_Programming));
                        }
                    }
                }
                else if (e.TypeEvent == TYPE_EVENT.LanguageVerify)
                {
                    this.Invoke(new DelegateStringParameter(SetText), new object[] { GetLabel("LblVerSpeechErr") });

                    // A failed verify both reports the error on the message form and disables
                    // programming there.
                    if (!messageForm.IsDisposed)
                    {
                        this.Invoke(new DelegateVoidParameter(messageForm.Error_Verify));
                        this.Invoke(new DelegateVoidParameter(messageForm.DisableProgam));
                    }
                }

                this.Invoke(new DelegateBoolParameter(SetVisible), new object[] { false });
                this.Invoke(new DelegateBoolParameter(SetTextVisible), new object[] { false });
            }

            // After any result, a secondary form that was created but not yet shown is displayed,
            // and this form is hidden.
            if (scrForm != null)
            {
                if (!scrForm.Visible)
                {
                    this.Invoke(new DelegateVoidParameter(ShowScrForm));
                }
            }
        }
#endregion

#region "Gestori eventi su pannello"
		/// <summary>
		/// Left click with a drawing tool either starts a two-click shape, drops a single-point
		/// object, or finishes a shape. Left click with no tool selects the object under the
		/// pointer. A right click cancels the current tool through checkButtonPressed.
		/// </summary>
		private void PnlJalsavo_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Ignores clicks while the thread tr is still running.
            if (tr != null && tr.IsAlive) return;

			if( e.Button == MouseButtons.Left )
			{				
                // Drawing applies only when no move or resize drag is in progress (both indices at
                // -1).
                if (idObj != TIPO_DISEGNO.Nessuno && idObjMove == -1 && idObjResize == -1)
				{
					// When x2y2Obj is false, this click is the first point of a new object.
					if (x2y2Obj== false)
					{
						// Capacity check per kind: walls use the Muro ceiling, sensitive areas use
						// the AreaSensibile ceiling, and every other kind uses the Oggetto
						// ceiling.
						if ( (this.checkAddObjAreas(ID_DISEGNO.Muro) && idObj ==  TIPO_DISEGNO.Muro) ||
							 (this.checkAddObjAreas(ID_DISEGNO.Oggetto) && (idObj != TIPO_DISEGNO.Muro && idObj != TIPO_DISEGNO.AreaSensibile)) ||
							 (this.checkAddObjAreas(ID_DISEGNO.AreaSensibile) && idObj == TIPO_DISEGNO.AreaSensibile))
						{
							#region "Muro e Porte"
							if (idObj == TIPO_DISEGNO.Muro ||
								idObj == TIPO_DISEGNO.Finestra ||
								idObj == TIPO_DISEGNO.Cancello )
							{
								// Snaps the click to the zoom grid. Example with ZoomSetting 4:
								// e.X = 11 gives 11/4 = 2.75, which rounds to 3, so the point is
								// 12. Both points start at the same place; mouse moves then drag
								// m_point2.
								m_point1.X = (int)(Math.Round(e.X / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								m_point2.X = (int)(Math.Round(e.X / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								
								m_point1.Y = (int)(Math.Round(e.Y / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								m_point2.Y = (int)(Math.Round(e.Y / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);

                                m_Drawing = true;
								x2y2Obj = true;

                                this.PnlJalsavo.Cursor = Cursors.Default;
                                // Clears the panel selection so the line being drawn is not
                                // confused with a selected object.
                                this.PnlJalsavo.objSel = -1;
								return;
							}
							#endregion

							#region "Porte e oggetti"
							// These kinds need one point, so the object is placed at once and no
							// second click is expected.
							if (idObj == TIPO_DISEGNO.Porta ||
								idObj == TIPO_DISEGNO.Sensore ||
								idObj == TIPO_DISEGNO.Luce ||
								idObj == TIPO_DISEGNO.Altro)
							{
								m_point1.X = (int)(Math.Round(e.X / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								m_point1.Y = (int)(Math.Round(e.Y / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								m_point2 = m_point1;

								// The panel gets zoomed pixel coordinates.
								PnlJalsavo.AddObjs(idObj, m_point1, m_point2);

                                // The model keeps unzoomed units. Example with zoom 4: pixel 12
                                // becomes 3 before AddObjsOrgSize stores it under the current
                                // plan.
                                m_point1.X = (int)Math.Round(m_point1.X / PnlJalsavo.ZoomSetting);
                                m_point1.Y = (int)Math.Round(m_point1.Y / PnlJalsavo.ZoomSetting);
                                m_point2 = m_point1;

                                this.dp.AddObjsOrgSize(this.iPiantina, PnlJalsavo.drawObj, idObj, m_point1, m_point2);
								this.CheckDataProgrammingChange();

                                this.viewObjSel(true);

								return;
							}
							#endregion

							#region "Area"
							// Areas start like walls, but the second click below also reorders the
							// corners.
							if (idObj == TIPO_DISEGNO.AreaSensibile)
							{
								m_point1.X = (int)(Math.Round(e.X / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								m_point2.X = (int)(Math.Round(e.X / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								
								m_point1.Y = (int)(Math.Round(e.Y / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								m_point2.Y = (int)(Math.Round(e.Y / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);

								m_Drawing = true;
								x2y2Obj = true;
								return;
							}
							#endregion
						}
						else
						{
							// Redraw is paused while the warning box is open and restored
							// afterwards.
							PnlJalsavo.RedrawEnable = false;

                            if (idObj == TIPO_DISEGNO.AreaSensibile) MessageBox.Show(GetLabel("MsgNoArea"), GetLabel("MsgWarning"));
                            else MessageBox.Show(GetLabel("MsgNoObj"), GetLabel("MsgWarning"));

							PnlJalsavo.RedrawEnable = true;

                            // After a refusal the tool is cleared, so the next click does not try
                            // again.
                            this.checkButtonPressed(null);
							return;
						}
					}
					else
					{
						// Second click. The shape is committed only if the rubber-band end
						// (m_point2, as last set by a mouse move) is at least one unzoomed unit
						// from the start on either axis. Otherwise the click is ignored and
						// drawing continues.
						if (m_Drawing) 
						{
							Point m_point1_temp = new Point((short)Math.Round(m_point1.X / PnlJalsavo.ZoomSetting), (short)Math.Round(m_point1.Y / PnlJalsavo.ZoomSetting));
							Point m_point2_temp = new Point((short)Math.Round(m_point2.X / PnlJalsavo.ZoomSetting), (short)Math.Round(m_point2.Y / PnlJalsavo.ZoomSetting));

							if (Math.Abs(m_point1_temp.X - m_point2_temp.X) >= 1 || Math.Abs(m_point1_temp.Y - m_point2_temp.Y) >= 1) 
							{	
								m_Drawing = false;
								
                                // Keeps the original start point so the area corners can be
                                // swapped below.
                                PointF temp = m_point1;
								m_point2.X = (int)(Math.Round(e.X / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
								m_point2.Y = (int)(Math.Round(e.Y / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);

								// Puts a sensitive area's first point at the top-left and its
								// second at the bottom-right. Example: a start at (40,20) and an
								// end at (8,36) become (8,20) and (40,36).
								if (idObj == TIPO_DISEGNO.AreaSensibile)
								{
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
								}

								PnlJalsavo.AddObjs(idObj, m_point1, m_point2);

                                // Converts both points to unzoomed units before the model gets the
                                // object, just as for single-point objects.
                                m_point1.X = (int)Math.Round(m_point1.X / PnlJalsavo.ZoomSetting);
                                m_point1.Y = (int)Math.Round(m_point1.Y / PnlJalsavo.ZoomSetting);
                                m_point2.X = (int)Math.Round(m_point2.X / PnlJalsavo.ZoomSetting);
                                m_point2.Y = (int)Math.Round(m_point2.Y / PnlJalsavo.ZoomSetting);

								this.dp.AddObjsOrgSize(this.iPiantina, PnlJalsavo.drawObj, idObj, m_point1, m_point2);
								this.CheckDataProgrammingChange();

                                this.viewObjSel(true);
								
								// Resetting x2y2Obj makes the next click start a new object.
								x2y2Obj = false;
								return;
							}
							else
							{
								float temp_pro = Math.Abs(m_point1.X - m_point2.X);
								Console.WriteLine(temp_pro.ToString() + " - " + Math.Abs(m_point1.Y - m_point2.Y).ToString());
							}
						}
					}
				}
                else if (idObjMove == -1 && idObjResize == -1)
				{
                    // With no tool and no drag, a click selects whatever the panel finds at that
                    // point. The object properties are shown only when something was hit (objSel
                    // >= 0).
                    this.PnlJalsavo.SelObjs(new PointF(e.X, e.Y));
                    this.viewObjSel(this.PnlJalsavo.objSel >= 0);
				}
			}
			else
			{
                this.checkButtonPressed(null);
				return;
			}
		}

        /// <summary>
        /// Custom crosshair cursor, built lazily on first use and reused afterwards.
        /// </summary>
        Cursor crossCursor;

        /// <summary>
        /// Shows the crosshair while a drawing tool is active and the default arrow otherwise.
        /// </summary>
        private void drawDefaultCursor()
        {
            if (idObj != TIPO_DISEGNO.Nessuno)
            {
                try
                {
                    // The custom cross cursor is built once from a resource image. If that fails,
                    // the built-in cross is used instead.
                    if (crossCursor == null)
                    {
                        Bitmap croce = ProgJalsavo.Properties.Resources.crosspiu;
                        crossCursor = new Cursor(croce.GetHicon());
                        // The Cursor is built from the icon handle, so the bitmap can be disposed
                        // once the handle exists.
                        croce.Dispose();
                    }
                    PnlJalsavo.Cursor = crossCursor;
                }
                catch
                {
                    PnlJalsavo.Cursor = Cursors.Cross;
                }
            }
            else
            {
                // Comparing first avoids reassigning the cursor on every mouse move.
                if (PnlJalsavo.Cursor != Cursors.Default) PnlJalsavo.Cursor = Cursors.Default;
            }
        }

		/// <summary>
		/// Handles four modes in priority order: rubber-band preview while drawing, dragging a
		/// selected object, resizing one end of it, and otherwise updating the hover cursor over
		/// the selected object.
		/// </summary>
		private void PnlJalsavo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (tr != null && tr.IsAlive) return;

            // Positions beyond the panel size minus two zoom steps are ignored, keeping shapes
            // away from the right and bottom edges.
            if (e.X < 0 || e.Y < 0 || e.X > PnlJalsavo.Width - 2f * PnlJalsavo.ZoomSetting || e.Y > PnlJalsavo.Height - 2f * PnlJalsavo.ZoomSetting)
            {
                return;
            }

            if (m_Drawing)
			{
				// Refresh repaints the panel, which erases the previous preview line before the
				// new one is drawn.
				PnlJalsavo.Refresh();

				m_point2.X = (int)(Math.Round(e.X / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);
				m_point2.Y = (int)(Math.Round(e.Y / PnlJalsavo.ZoomSetting) * PnlJalsavo.ZoomSetting);

                // The snapped point can round past the allowed margin even when the raw position
                // was inside it, so it is checked again.
                if (m_point2.X < 0f || m_point2.Y < 0f || m_point2.X > PnlJalsavo.Width - 2f * PnlJalsavo.ZoomSetting || m_point2.Y > PnlJalsavo.Height - 2f * PnlJalsavo.ZoomSetting)
                {
                    return;
                }

                Point m_point1_temp = new Point((short)Math.Round(m_point1.X / PnlJalsavo.ZoomSetting), (short)Math.Round(m_point1.Y / PnlJalsavo.ZoomSetting));
                Point m_point2_temp = new Point((short)Math.Round(m_point2.X / PnlJalsavo.ZoomSetting), (short)Math.Round(m_point2.Y / PnlJalsavo.ZoomSetting));
				
                // The preview appears only once the end is at least one unzoomed unit away from
                // the start.
                if (Math.Abs(m_point1_temp.X - m_point2_temp.X) >= 1 || Math.Abs(m_point1_temp.Y - m_point2_temp.Y) >= 1)
				{
					// Pen width follows the zoom so the preview matches the drawn thickness. The
					// Pen and the Graphics from CreateGraphics are disposed right after use.
					Pen myPen = new Pen(Color.White, PnlJalsavo.ZoomSetting);
                    Graphics g = PnlJalsavo.CreateGraphics();
                    if (this.idObj == TIPO_DISEGNO.AreaSensibile)
                        PnlJalsavo.DrawAreaSens(g, myPen, m_point1, m_point2);
                    else
						g.DrawLine(myPen, m_point1, m_point2);
                    myPen.Dispose();
                    g.Dispose();
				}
			}
			else if (idObjMove >= 0)
			{
                // Measures how far the pointer moved since the last applied step, in whole zoom
                // steps. Example with zoom 4: a 3 px move gives 0 and nothing happens, while a 5
                // px move gives 1 and the object moves.
                int dx = (int)((e.X - m_nextmove.X) / (int)PnlJalsavo.ZoomSetting);
                int dy = (int)((e.Y - m_nextmove.Y) / (int)PnlJalsavo.ZoomSetting);
                if (dx != 0 || dy != 0)
                {
                    PointF tmp1 = m_point1;
                    PointF tmp2 = m_point2;

                    // The offset is taken from m_startmove, the drag's starting position, and
                    // added to the saved endpoints, so the object keeps its shape while it moves.
                    tmp1.X += (e.X - m_startmove.X);
                    tmp1.Y += (e.Y - m_startmove.Y);
                    tmp2.X += (e.X - m_startmove.X);
                    tmp2.Y += (e.Y - m_startmove.Y);

                    // If either endpoint would leave the allowed area, the whole move is rejected
                    // and m_nextmove stays unchanged.
                    if (tmp1.X < 0f || tmp1.Y < 0f || tmp1.X > PnlJalsavo.Width - 2f * PnlJalsavo.ZoomSetting || tmp1.Y > PnlJalsavo.Height - 2f * PnlJalsavo.ZoomSetting)
                    {
                        return;
                    }
                    if (tmp2.X < 0f || tmp2.Y < 0f || tmp2.X > PnlJalsavo.Width - 2f * PnlJalsavo.ZoomSetting || tmp2.Y > PnlJalsavo.Height - 2f * PnlJalsavo.ZoomSetting)
                    {
                        return;
                    }

                    // m_nextmove is advanced only after a move has been applied.
                    this.m_nextmove = e.Location;
                    PnlJalsavo.MoveSelObjs(tmp1, tmp2);
                }
			}
            else if (idObjResize >= 0)
            {
                int dx = (int)((e.X - m_nextmove.X) / (int)PnlJalsavo.ZoomSetting);
                int dy = (int)((e.Y - m_nextmove.Y) / (int)PnlJalsavo.ZoomSetting);
                if (dx != 0 || dy != 0)
                {
                    PointF tmp1 = m_point1;
                    PointF tmp2 = m_point2;
                    // During a resize, x2y2Obj picks the endpoint that follows the pointer: false
                    // moves m_point1 and true moves m_point2. The other endpoint stays fixed.
                    if (!x2y2Obj)
                    {
                        tmp1.X += (e.X - m_startmove.X);
                        tmp1.Y += (e.Y - m_startmove.Y);
                    }
                    else
                    {
                        tmp2.X += (e.X - m_startmove.X);
                        tmp2.Y += (e.Y - m_startmove.Y);
                    }

                    if (tmp1.X < 0f || tmp1.Y < 0f || tmp1.X > PnlJalsavo.Width - 2f * PnlJalsavo.ZoomSetting || tmp1.Y > PnlJalsavo.Height - 2f * PnlJalsavo.ZoomSetting)
                    {
                        return;
                    }
                    if (tmp2.X < 0f || tmp2.Y < 0f || tmp2.X > PnlJalsavo.Width - 2f * PnlJalsavo.ZoomSetting || tmp2.Y > PnlJalsavo.Height - 2f * PnlJalsavo.ZoomSetting)
                    {
                        return;
                    }

                    this.m_nextmove = e.Location;
                    PnlJalsavo.MoveSelObjs(tmp1, tmp2);
                }
            }
			else
			{
                // Hover feedback applies only to the currently selected object. ObjIsSelBorder
                // returns a code (0 for none) that picks the resize cursor for each kind.
                if (PnlJalsavo.objSel >= 0)
                {
                    byte selBorder = PnlJalsavo.ObjIsSelBorder(PnlJalsavo.objSel, e.Location);
                    // When the pointer is over the selected object as found by a general hit test,
                    // each kind maps its border codes to a resize cursor and its body to the move
                    // cursor.
                    if (PnlJalsavo.ObjIsSel(-1, e.Location) == PnlJalsavo.objSel)
                    {
                        if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Muro ||
                            PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Finestra ||
                            PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Cancello)
                        {
                            if (selBorder > 0) PnlJalsavo.Cursor = Cursors.SizeWE;
                            else PnlJalsavo.Cursor = Cursors.SizeAll;
                        }
                        else if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.AreaSensibile)
                        {
                            if (selBorder == 1) PnlJalsavo.Cursor = Cursors.SizeAll;
                            else if (selBorder == 2) PnlJalsavo.Cursor = Cursors.SizeNWSE;
                            else drawDefaultCursor();
                        }
                        else if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Porta)
                        {
                            if (selBorder == 1) PnlJalsavo.Cursor = Cursors.SizeNWSE;
                            else if (selBorder == 2) PnlJalsavo.Cursor = Cursors.SizeWE;
                            else if (selBorder == 3) PnlJalsavo.Cursor = Cursors.SizeNESW;
                            else PnlJalsavo.Cursor = Cursors.SizeAll;
                        }
                        else if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Sensore ||
                            PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Luce ||
                            PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Altro)
                        {
                            if (selBorder > 0) PnlJalsavo.Cursor = Cursors.SizeWE;
                            else PnlJalsavo.Cursor = Cursors.SizeAll;
                        }
                        else drawDefaultCursor();
                    }
                    else
                    {
                        // Otherwise the test is repeated against the selected object alone. This
                        // catches a handle of the selected object even where the general hit test
                        // found a different object or none.
                        if (PnlJalsavo.ObjIsSel(PnlJalsavo.objSel, e.Location) == PnlJalsavo.objSel)
                        {
                            if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Muro ||
                                PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Finestra ||
                                PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Cancello)
                            {
                                if (selBorder > 0) PnlJalsavo.Cursor = Cursors.SizeWE;
                                else drawDefaultCursor();
                            }
                            else if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.AreaSensibile)
                            {
                                if (selBorder == 1) PnlJalsavo.Cursor = Cursors.SizeAll;
                                else if (selBorder == 2) PnlJalsavo.Cursor = Cursors.SizeNWSE;
                                else drawDefaultCursor();
                            }
                            else if (PnlJalsavo[PnlJalsavo.objSel].Id == TIPO_DISEGNO.Porta)
                            {
                                if (selBorder == 1) PnlJalsavo.Cursor = Cursors.SizeNWSE;
                                else if (selBorder == 2) PnlJalsavo.Cursor = Cursors.SizeWE;
                                else if (selBorder == 3) PnlJalsavo.Cursor = Cursors.SizeNESW;
                                else PnlJalsavo.Cursor = Cursors.SizeAll;
                            }
                            else drawDefaultCursor();
                        }
                        else drawDefaultCursor();
                    }
                }
                else drawDefaultCursor();
			}
		}
#endregion
	}
}
