/*
 * Shows a fixed-size registration dialog that collects an e-mail address and a key and turns them
 * into a licence file after a remote check. btnOK_Click trims both fields, rejects empty input,
 * places the values in Global and calls Global.WebService. It then reads Global.CheckedService and
 * Global.Registered to pick one of three outcomes: a service error, a rejected licence or success.
 * On success it deletes any old file at Global.sLicenseFile, saves a new XML document there and
 * confirms the file exists and parses before closing. The two TextChanged handlers move bold
 * emphasis between the OK and Purchase buttons as the fields fill or empty, and the other buttons
 * show help text, open the purchase address or close the dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace taldario.PDFCreator.Forms
{
	/// <summary>
	/// Modal registration dialog that checks the e-mail address and key through Global.WebService
	/// and, on success, writes them as an XML licence file to Global.sLicenseFile.
	/// </summary>
	public class frmRegister : Form
	{
		/// <summary>
		/// Container that Dispose releases when it is not null; the control fields below are
		/// created by InitializeComponent and stay null until the constructor has run it.
		/// </summary>
		private global::System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.Button btnCancel;
		private global::System.Windows.Forms.Button btnMail;
		private global::System.Windows.Forms.TextBox txtMail;
		private global::System.Windows.Forms.Button btnKey;
		private global::System.Windows.Forms.Label lblKey;
		private global::System.Windows.Forms.Label lblInfo;
		private global::System.Windows.Forms.GroupBox grpInfo;
		private global::System.Windows.Forms.Label lblTitle;
		private global::System.Windows.Forms.GroupBox grpTitle;
		private global::System.Windows.Forms.GroupBox grpRegistration;
		private global::System.Windows.Forms.Button btnOK;
		private global::System.Windows.Forms.Label lblMail;
		private global::System.Windows.Forms.TextBox txtKey;
		private global::System.Windows.Forms.Button btnPurchase;

		/// <summary>
		/// Builds every control first, so the Load and TextChanged handlers can rely on all fields
		/// being set.
		/// </summary>
		public frmRegister()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Releases the component container only on an explicit dispose (disposing true), then lets
		/// Form release its own resources and child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and positions the controls with layout suspended, so the many size and location
		/// changes lead to one layout pass when ResumeLayout runs at the end. Images, the icon and
		/// the long info text come from the form's resource file; the info text uses the key
		/// label2.Text, which matches the Name given to lblInfo rather than its field name.
		/// btnPurchase starts bold and btnOK regular, which is the state the TextChanged handlers
		/// set when both fields are empty. btnCancel carries DialogResult.Cancel, so a modal caller
		/// gets Cancel when it is pressed.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
			this.btnCancel = new global::System.Windows.Forms.Button();
			this.btnMail = new global::System.Windows.Forms.Button();
			this.txtMail = new global::System.Windows.Forms.TextBox();
			this.btnKey = new global::System.Windows.Forms.Button();
			this.lblKey = new global::System.Windows.Forms.Label();
			this.lblInfo = new global::System.Windows.Forms.Label();
			this.grpInfo = new global::System.Windows.Forms.GroupBox();
			this.lblTitle = new global::System.Windows.Forms.Label();
			this.grpTitle = new global::System.Windows.Forms.GroupBox();
			this.grpRegistration = new global::System.Windows.Forms.GroupBox();
			this.btnOK = new global::System.Windows.Forms.Button();
			this.lblMail = new global::System.Windows.Forms.Label();
			this.txtKey = new global::System.Windows.Forms.TextBox();
			this.btnPurchase = new global::System.Windows.Forms.Button();
			this.grpInfo.SuspendLayout();
			this.grpTitle.SuspendLayout();
			this.grpRegistration.SuspendLayout();
			base.SuspendLayout();
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new global::System.Drawing.Font("Verdana", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.btnCancel.Location = new global::System.Drawing.Point(12, 434);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(391, 40);
			this.btnCancel.TabIndex = 70;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
			this.btnMail.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("MailButton.Image");
			this.btnMail.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.btnMail.Font = new global::System.Drawing.Font("Verdana", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.btnMail.Location = new global::System.Drawing.Point(362, 9);
			this.btnMail.Name = "btnMail";
			this.btnMail.Size = new global::System.Drawing.Size(23, 23);
			this.btnMail.TabIndex = 53;
			this.btnMail.UseVisualStyleBackColor = true;
			this.btnMail.Click += new global::System.EventHandler(this.btnMail_Click);
			this.txtMail.Font = new global::System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.txtMail.Location = new global::System.Drawing.Point(175, 11);
			this.txtMail.Name = "txtMail";
			this.txtMail.Size = new global::System.Drawing.Size(181, 20);
			this.txtMail.TabIndex = 51;
			this.txtMail.TextChanged += new global::System.EventHandler(this.txtMail_TextChanged);
			this.btnKey.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("KeyGenButton.Image");
			this.btnKey.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.btnKey.Font = new global::System.Drawing.Font("Verdana", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.btnKey.Location = new global::System.Drawing.Point(362, 38);
			this.btnKey.Name = "btnKey";
			this.btnKey.Size = new global::System.Drawing.Size(23, 23);
			this.btnKey.TabIndex = 56;
			this.btnKey.UseVisualStyleBackColor = true;
			this.btnKey.Click += new global::System.EventHandler(this.btnKey_Click);
			this.lblKey.AutoSize = true;
			this.lblKey.Font = new global::System.Drawing.Font("Verdana", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.lblKey.Location = new global::System.Drawing.Point(122, 40);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new global::System.Drawing.Size(32, 17);
			this.lblKey.TabIndex = 55;
			this.lblKey.Text = "Key";
			this.lblInfo.Font = new global::System.Drawing.Font("Verdana", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.lblInfo.Location = new global::System.Drawing.Point(6, 22);
			this.lblInfo.Name = "label2";
			this.lblInfo.Size = new global::System.Drawing.Size(379, 218);
			this.lblInfo.TabIndex = 54;
			this.lblInfo.Text = componentResourceManager.GetString("label2.Text");
			this.grpInfo.Controls.Add(this.lblInfo);
			this.grpInfo.Font = new global::System.Drawing.Font("Verdana", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.grpInfo.Location = new global::System.Drawing.Point(12, 63);
			this.grpInfo.Name = "GroupBox1";
			this.grpInfo.Size = new global::System.Drawing.Size(391, 243);
			this.grpInfo.TabIndex = 65;
			this.grpInfo.TabStop = false;
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new global::System.Drawing.Font("Verdana", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.lblTitle.Location = new global::System.Drawing.Point(6, 17);
			this.lblTitle.Name = "lblTitel";
			this.lblTitle.Size = new global::System.Drawing.Size(378, 15);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Please enter your registration data";
			this.lblTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.grpTitle.Controls.Add(this.lblTitle);
			this.grpTitle.Location = new global::System.Drawing.Point(12, 12);
			this.grpTitle.Name = "GroupBox2";
			this.grpTitle.Size = new global::System.Drawing.Size(391, 45);
			this.grpTitle.TabIndex = 72;
			this.grpTitle.TabStop = false;
			this.grpRegistration.Controls.Add(this.btnOK);
			this.grpRegistration.Controls.Add(this.lblMail);
			this.grpRegistration.Controls.Add(this.btnKey);
			this.grpRegistration.Controls.Add(this.lblKey);
			this.grpRegistration.Controls.Add(this.txtKey);
			this.grpRegistration.Controls.Add(this.btnMail);
			this.grpRegistration.Controls.Add(this.txtMail);
			this.grpRegistration.Font = new global::System.Drawing.Font("Verdana", 1f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.grpRegistration.Location = new global::System.Drawing.Point(12, 358);
			this.grpRegistration.Name = "GroupBox3";
			this.grpRegistration.Size = new global::System.Drawing.Size(391, 70);
			this.grpRegistration.TabIndex = 67;
			this.grpRegistration.TabStop = false;
			this.btnOK.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("OkButton.Image");
			this.btnOK.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			this.btnOK.Font = new global::System.Drawing.Font("Verdana", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.btnOK.Location = new global::System.Drawing.Point(9, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new global::System.Drawing.Size(107, 52);
			this.btnOK.TabIndex = 60;
			this.btnOK.Text = "OK";
			this.btnOK.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
			this.lblMail.AutoSize = true;
			this.lblMail.Font = new global::System.Drawing.Font("Verdana", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.lblMail.Location = new global::System.Drawing.Point(122, 13);
			this.lblMail.Name = "lblMail";
			this.lblMail.Size = new global::System.Drawing.Size(47, 17);
			this.lblMail.TabIndex = 59;
			this.lblMail.Text = "EMail";
			this.txtKey.Font = new global::System.Drawing.Font("Verdana", 8f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.txtKey.Location = new global::System.Drawing.Point(175, 40);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new global::System.Drawing.Size(181, 20);
			this.txtKey.TabIndex = 54;
			this.txtKey.TextChanged += new global::System.EventHandler(this.txtKey_TextChanged);
			this.btnPurchase.Font = new global::System.Drawing.Font("Verdana", 10f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.btnPurchase.Location = new global::System.Drawing.Point(12, 312);
			this.btnPurchase.Name = "btnPurchase";
			this.btnPurchase.Size = new global::System.Drawing.Size(391, 40);
			this.btnPurchase.TabIndex = 69;
			this.btnPurchase.Text = "Purchase this PDFCreator";
			this.btnPurchase.UseVisualStyleBackColor = true;
			this.btnPurchase.Click += new global::System.EventHandler(this.btnPurchase_Click);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(415, 486);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPurchase);
			this.Controls.Add(this.grpInfo);
			this.Controls.Add(this.grpTitle);
			this.Controls.Add(this.grpRegistration);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "frmRegister";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Register";
			this.Load += new global::System.EventHandler(this.frmRegister_Load);
			this.grpInfo.ResumeLayout(false);
			this.grpTitle.ResumeLayout(false);
			this.grpTitle.PerformLayout();
			this.grpRegistration.ResumeLayout(false);
			this.grpRegistration.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows a help box with Application.ProductName as its caption, telling the user where the
		/// key comes from; the dialog stays open.
		/// </summary>
		private void btnKey_Click(object sender, global::System.EventArgs e)
		{
			// This is informational only and does not change either field.
			global::System.Windows.Forms.MessageBox.Show("The key is part of the license data you received by e-mail after your purchase.", global::System.Windows.Forms.Application.ProductName, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Help box for the e-mail field, shown with the same caption and icon as the key help;
		/// nothing on the form changes.
		/// </summary>
		private void btnMail_Click(object sender, global::System.EventArgs e)
		{
			global::System.Windows.Forms.MessageBox.Show("Please enter the e-mail address that you used for your purchase.", global::System.Windows.Forms.Application.ProductName, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Closes the dialog; because btnCancel's DialogResult is Cancel, a caller using ShowDialog
		/// gets Cancel as the result.
		/// </summary>
		private void btnCancel_Click(object sender, global::System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The title is centred at run time because its AutoSize width depends on the font actually
		/// rendered. For example, a group 391 wide and a label 378 wide give a left edge of 6.
		/// </summary>
		private void frmRegister_Load(object sender, global::System.EventArgs e)
		{
			// Any exception while positioning is swallowed, so a failure leaves the title at its
			// designer position and does not stop the dialog from loading.
			try
			{
				// Integer division truncates toward zero: a label 380 wide in a 391 group gives 11
				// / 2 = 5, and a label 400 wide gives -9 / 2 = -4, which puts it left of the
				// group's edge.
				this.lblTitle.Left = (this.grpTitle.Width - this.lblTitle.Width) / 2;
			}
			catch (global::System.Exception)
			{
			}
		}

		/// <summary>
		/// The form closes only if starting the browser succeeded; if Process.Start throws, the
		/// error is ignored and the dialog stays open.
		/// </summary>
		private void btnPurchase_Click(object sender, global::System.EventArgs e)
		{
			try
			{
				// The absolute URI string is passed to Process.Start as the thing to launch.
				global::System.Diagnostics.Process.Start(Global.urlPurchase.AbsoluteUri);
				this.Close();
			}
			catch (global::System.Exception)
			{
			}
		}

		/// <summary>
		/// Validates the fields, asks the service and, if the licence is accepted, writes and
		/// checks the licence file. The checks run in this order: e-mail empty, key empty, service
		/// unreachable, licence rejected, then the file steps. The handled failures show a message
		/// and return with the dialog still open for a retry. On failure, only an exception that
		/// reaches the outer catch closes the dialog.
		/// </summary>
		private void btnOK_Click(object sender, global::System.EventArgs e)
		{
			try
			{
				// Trimming writes back into the text boxes, which raises TextChanged and can
				// change which button is emphasised before validation runs.
				bool flag = !string.IsNullOrEmpty(this.txtMail.Text);
				if (flag)
				{
					this.txtMail.Text = this.txtMail.Text.Trim();
				}
				bool flag2 = !string.IsNullOrEmpty(this.txtKey.Text);
				if (flag2)
				{
					this.txtKey.Text = this.txtKey.Text.Trim();
				}
				// The check runs after trimming, so input made only of spaces counts as empty.
				bool flag3 = string.IsNullOrEmpty(this.txtMail.Text);
				if (flag3)
				{
					// Shown with no caption or icon, unlike the help boxes; nothing follows in
					// this branch, so the dialog stays open.
					global::System.Windows.Forms.MessageBox.Show("Please enter your e-mail address for your license to be transferred following purchase." + global::System.Environment.NewLine + global::System.Environment.NewLine + "If you do not enter your e-mail address, you will not be able to activate this license.");
				}
				else
				{
					bool flag4 = string.IsNullOrEmpty(this.txtKey.Text);
					// Reached only with a non-empty e-mail, so at most one of the two
					// missing-field messages is shown per click.
					if (flag4)
					{
						global::System.Windows.Forms.MessageBox.Show("Please enter 'Key'. This is normally issued by email from PDFCreator as part of your license." + global::System.Environment.NewLine + global::System.Environment.NewLine + "If you cannot find the Key in the email from PDFCreator, please contact support@vendor.example.");
					}
					else
					{
						// Only the OK button's cursor changes, so the wait cursor is visible only
						// while the pointer is over that button.
						this.btnOK.Cursor = global::System.Windows.Forms.Cursors.WaitCursor;
						// The trimmed values are placed in Global before the service call runs.
						Global.sEMail = this.txtMail.Text;
						Global.sKey = this.txtKey.Text;
						// The outcome is read only from Global.CheckedService and
						// Global.Registered afterwards, so both must reflect this call. The wait
						// cursor is reset on the next line only if the call returns; a thrown
						// exception reaches the outer catch, which resets it instead.
						Global.WebService();
						this.btnOK.Cursor = global::System.Windows.Forms.Cursors.Default;
						// A service that could not be reached is reported separately from a
						// rejected licence, and both clear the stored e-mail and key so that no
						// unverified data stays in Global.
						bool flag5 = !Global.CheckedService;
						if (flag5)
						{
							Global.sEMail = string.Empty;
							Global.sKey = string.Empty;
							// The message starts with Global.clsMessages.sFatalErr; the method
							// ends after it and the dialog stays open.
							global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sFatalErr + global::System.Environment.NewLine + global::System.Environment.NewLine + "The license service could not be checked." + global::System.Environment.NewLine + global::System.Environment.NewLine + "Please visit www.vendor.example/forum and search the forum for the category PDFCreator or use the support email support@vendor.example.");
						}
						else
						{
							bool flag6 = !Global.Registered;
							if (flag6)
							{
								Global.sEMail = string.Empty;
								Global.sKey = string.Empty;
								// The fields keep their text, so the user can correct them and
								// press OK again.
								global::System.Windows.Forms.MessageBox.Show("Bad rights or license data. Please contact taldario or your PDFCreator dealer.");
							}
							else
							{
								try
								{
									// These are assigned again because the failure branches above
									// clear them; reaching here means the service accepted exactly
									// these trimmed values.
									Global.sEMail = this.txtMail.Text;
									Global.sKey = this.txtKey.Text;
									// The old licence file is deleted before writing so that a
									// file still present afterwards means the delete did not take
									// effect; that case is reported as a permission problem rather
									// than overwritten.
									bool flag7 = global::System.IO.File.Exists(Global.sLicenseFile);
									if (flag7)
									{
										// File.Delete throws UnauthorizedAccessException for a
										// read-only file or a denied path, and the first catch
										// below turns that into the permission message.
										global::System.IO.File.Delete(Global.sLicenseFile);
									}
								}
								catch (global::System.UnauthorizedAccessException)
								{
									// Returning here skips writing the file; the wait cursor was
									// already reset after the service call.
									global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sPermissionDenied);
									return;
								}
								catch (global::System.Exception)
								{
									// Other delete failures, such as an IOException for a file in
									// use, end the method with the generic write-failure message.
									global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sFatalErr + global::System.Environment.NewLine + global::System.Environment.NewLine + "The license file could not be written." + global::System.Environment.NewLine + global::System.Environment.NewLine + "Please visit www.vendor.example/forum and search the forum for the category PDFCreator or use the support email support@vendor.example.");
									return;
								}
								// The permission message is shown without returning early; since
								// nothing follows in this branch, the dialog stays open.
								bool exists = global::System.IO.File.Exists(Global.sLicenseFile);
								if (exists)
								{
									global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sPermissionDenied);
								}
								else
								{
									// Layout written is root with child elements EMail and Key,
									// holding the trimmed text box values.
									global::System.Xml.XmlDocument xmlDocument = new global::System.Xml.XmlDocument();
									// The declaration names UTF-8, which XmlDocument.Save then
									// uses as the encoding when it writes to a path.
									xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null));
									global::System.Xml.XmlNode xmlNode = xmlDocument.CreateElement("root");
									xmlDocument.AppendChild(xmlNode);
									global::System.Xml.XmlNode xmlNode2 = xmlDocument.CreateElement("EMail");
									// CreateTextNode stores the input as character data, so
									// characters such as & or < are escaped on save instead of
									// breaking the XML.
									xmlNode2.AppendChild(xmlDocument.CreateTextNode(this.txtMail.Text));
									xmlNode.AppendChild(xmlNode2);
									xmlNode2 = xmlDocument.CreateElement("Key");
									xmlNode2.AppendChild(xmlDocument.CreateTextNode(this.txtKey.Text));
									xmlNode.AppendChild(xmlNode2);
									try
									{
										// Save creates or overwrites the file at the path; a
										// denied path raises UnauthorizedAccessException and gets
										// the permission message.
										xmlDocument.Save(Global.sLicenseFile);
									}
									catch (global::System.UnauthorizedAccessException)
									{
										global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sPermissionDenied);
										return;
									}
									catch (global::System.Exception)
									{
										global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sFatalErr + global::System.Environment.NewLine + global::System.Environment.NewLine + "The license file could not be written." + global::System.Environment.NewLine + global::System.Environment.NewLine + "Please visit www.vendor.example/forum and search the forum for the category PDFCreator or use the support email support@vendor.example.");
										return;
									}
									// Covers the case where Save returned without an error yet no
									// file is found at the path.
									bool flag9 = !global::System.IO.File.Exists(Global.sLicenseFile);
									if (flag9)
									{
										global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sFatalErr + global::System.Environment.NewLine + global::System.Environment.NewLine + "The license file could not be written." + global::System.Environment.NewLine + global::System.Environment.NewLine + "Please visit www.vendor.example/forum and search the forum for the category PDFCreator or use the support email support@vendor.example.");
									}
									else
									{
										// The saved file is read back with a fresh document so a
										// file that exists but cannot be parsed is reported as a
										// write failure instead of being treated as a finished
										// registration.
										xmlDocument = new global::System.Xml.XmlDocument();
										// With no resolver, loading the file cannot fetch external
										// DTDs or entities.
										xmlDocument.XmlResolver = null;
										try
										{
											// Only whether parsing succeeds matters; the loaded
											// content is not compared with the values just
											// written.
											xmlDocument.Load(Global.sLicenseFile);
										}
										catch (global::System.UnauthorizedAccessException)
										{
											global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sPermissionDenied);
											return;
										}
										catch (global::System.Exception)
										{
											global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sFatalErr + global::System.Environment.NewLine + global::System.Environment.NewLine + "The license file could not be written." + global::System.Environment.NewLine + global::System.Environment.NewLine + "Please visit www.vendor.example/forum and search the forum for the category PDFCreator or use the support email support@vendor.example.");
											return;
										}
										try
										{
											// Pending messages are processed before the modal box
											// so the wait cursor and repaints are handled; any
											// failure here is ignored and does not stop the
											// success path.
											global::System.Windows.Forms.Application.DoEvents();
										}
										catch (global::System.Exception)
										{
										}
										// Application.ProductName, used twice here, comes from the
										// assembly's product attribute.
										global::System.Windows.Forms.MessageBox.Show(global::System.Windows.Forms.Application.ProductName + ": Thank you for purchasing." + global::System.Environment.NewLine + global::System.Environment.NewLine + "Your registration for " + global::System.Windows.Forms.Application.ProductName + " has been received. The license will be transferred within approx. 5 minutes.");
										// The dialog closes only after the file has been saved and
										// read back successfully; every failure path before this
										// leaves it open so the user can retry.
										this.Close();
									}
								}
							}
						}
					}
				}
			}
			catch (global::System.Exception)
			{
				// Catches any exception not handled inside, including one thrown by
				// Global.WebService, and clears the stored e-mail and key as the failure branches
				// do.
				Global.sEMail = string.Empty;
				Global.sKey = string.Empty;
				this.btnOK.Cursor = global::System.Windows.Forms.Cursors.Default;
				global::System.Windows.Forms.MessageBox.Show(Global.clsMessages.sFatalErr + global::System.Environment.NewLine + global::System.Environment.NewLine + "The registration could not be completed." + global::System.Environment.NewLine + global::System.Environment.NewLine + "Please visit www.vendor.example/forum and search the forum for the category PDFCreator or use the support email support@vendor.example.");
				// Unlike the handled failures, an unexpected exception closes the dialog, so the
				// user has to open it again to retry.
				this.Close();
			}
		}

		/// <summary>
		/// Bold OK only when both fields have text, and bold Purchase only when both are empty.
		/// When exactly one field is filled, the current emphasis is kept, so the result depends on
		/// the order of typing.
		/// </summary>
		private void txtKey_TextChanged(object sender, global::System.EventArgs e)
		{
			// Any exception while building fonts is ignored and the emphasis stays as it was.
			try
			{
				// Example: with the e-mail set to "x", typing "k" into an empty key takes the
				// first branch and bolds OK. If the e-mail is then cleared while the key is "k",
				// neither inner test matches and OK stays bold.
				bool flag = !string.IsNullOrEmpty(this.txtMail.Text);
				if (flag)
				{
					bool flag2 = !string.IsNullOrEmpty(this.txtKey.Text);
					if (flag2)
					{
						// A new Font is built because a font's style cannot be changed in place;
						// family and size are kept.
						this.btnPurchase.Font = new global::System.Drawing.Font(this.btnPurchase.Font.FontFamily, this.btnPurchase.Font.Size, global::System.Drawing.FontStyle.Regular);
						// Bold and Regular are set together, so after either branch exactly one of
						// the two buttons is bold.
						this.btnOK.Font = new global::System.Drawing.Font(this.btnOK.Font.FontFamily, this.btnOK.Font.Size, global::System.Drawing.FontStyle.Bold);
					}
				}
				else
				{
					bool flag3 = string.IsNullOrEmpty(this.txtKey.Text);
					if (flag3)
					{
						this.btnPurchase.Font = new global::System.Drawing.Font(this.btnPurchase.Font.FontFamily, this.btnPurchase.Font.Size, global::System.Drawing.FontStyle.Bold);
						this.btnOK.Font = new global::System.Drawing.Font(this.btnOK.Font.FontFamily, this.btnOK.Font.Size, global::System.Drawing.FontStyle.Regular);
					}
				}
			}
			catch (global::System.Exception)
			{
			}
		}

		/// <summary>
		/// Same rule as txtKey_TextChanged; each field calls it so that either edit updates the
		/// emphasis.
		/// </summary>
		private void txtMail_TextChanged(object sender, global::System.EventArgs e)
		{
			try
			{
				// Reads both boxes, not only the one that changed, so the result is the same
				// whichever handler runs.
				bool flag = !string.IsNullOrEmpty(this.txtMail.Text);
				if (flag)
				{
					bool flag2 = !string.IsNullOrEmpty(this.txtKey.Text);
					if (flag2)
					{
						this.btnPurchase.Font = new global::System.Drawing.Font(this.btnPurchase.Font.FontFamily, this.btnPurchase.Font.Size, global::System.Drawing.FontStyle.Regular);
						this.btnOK.Font = new global::System.Drawing.Font(this.btnOK.Font.FontFamily, this.btnOK.Font.Size, global::System.Drawing.FontStyle.Bold);
					}
				}
				else
				{
					bool flag3 = string.IsNullOrEmpty(this.txtKey.Text);
					if (flag3)
					{
						this.btnPurchase.Font = new global::System.Drawing.Font(this.btnPurchase.Font.FontFamily, this.btnPurchase.Font.Size, global::System.Drawing.FontStyle.Bold);
						this.btnOK.Font = new global::System.Drawing.Font(this.btnOK.Font.FontFamily, this.btnOK.Font.Size, global::System.Drawing.FontStyle.Regular);
					}
				}
			}
			catch (global::System.Exception)
			{
			}
		}
	}
}
