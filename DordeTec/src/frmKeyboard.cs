/*
 * Implements an on-screen keyboard dialog that edits one text value of the mixer model: a channel
 * name, a scene name, or the name given when saving a scene. setProperty stores a property key and
 * index, loads the current text, sets a length limit and writes the caption; without that call
 * activeProperty stays empty and Save writes nothing. Every key, including the special keys other
 * than Save and Cancel, routes through btnKey_Click, which edits newText at the caret. doLayout
 * sizes and places all controls from the client area on load and after resizing. Save writes the
 * text back through MixEngine according to the stored key and closes the form; Cancel disposes it
 * without writing.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DordeTec.Properties;
using AirControls;

#endregion

namespace DordeTec
{

public class frmKeyboard : Form
{

	/// <summary>
	/// Builds all controls in code rather than in InitializeComponent, so they exist before Load
	/// runs doLayout; positions and fonts stay at their defaults until then.
	/// </summary>
	public frmKeyboard()
	{
		//'This call is required by the Windows Form Designer.
		InitializeComponent();

		//'Add any initialization after the InitializeComponent() call
		this.newText = new TextBox();
		// Setting Text from code is not limited by TextBox.MaxLength, which only restricts typing,
		// so btnKey_Click checks the length itself before inserting.
		this.newText.ForeColor = Color.Lime;
		this.newText.BackColor = Color.Black;
		this.Controls.Add(this.newText);

		this.lblProperty = new Label();
		this.lblProperty.Font = this.newText.Font;
		this.lblProperty.TextAlign = ContentAlignment.MiddleLeft;
		this.lblProperty.ForeColor = Color.WhiteSmoke;
		this.Controls.Add(this.lblProperty);

		this.btnSave = new AirButton();
		this.btnSave.Text = "Save";
		this.btnSave.BackColor = Settings.Default.c_button_inactive;
		this.btnSave.ParentColor = this.BackColor;
		this.btnSave.Click += this.btnSave_Click;
		this.Controls.Add(this.btnSave);

		this.btnCancel = new AirButton();
		this.btnCancel.Text = "Cancel";
		this.btnCancel.BackColor = Settings.Default.c_button_inactive;
		this.btnCancel.ParentColor = this.BackColor;
		this.btnCancel.Click += this.btnCancel_Click;
		this.Controls.Add(this.btnCancel);

		this.btnSpace = new AirButton();
		this.btnSpace.Text = "SPACE";
		this.btnSpace.BackColor = Settings.Default.c_button_inactive;
		this.btnSpace.ParentColor = this.BackColor;
		// Space, BS, DEL, CLEAR and SHIFT share the character-key handler, which tells them apart
		// by their Text.
		this.btnSpace.Click += this.btnKey_Click;
		this.Controls.Add(this.btnSpace);

		this.btnBack = new AirButton();
		this.btnBack.Text = "BS";
		this.btnBack.BackColor = Settings.Default.c_button_inactive;
		this.btnBack.ParentColor = this.BackColor;
		this.btnBack.Click += this.btnKey_Click;
		this.Controls.Add(this.btnBack);

		this.btnDel = new AirButton();
		this.btnDel.Text = "DEL";
		this.btnDel.BackColor = Settings.Default.c_button_inactive;
		this.btnDel.ParentColor = this.BackColor;
		this.btnDel.Click += this.btnKey_Click;
		this.Controls.Add(this.btnDel);

		this.btnClear = new AirButton();
		this.btnClear.Text = "CLEAR";
		this.btnClear.BackColor = Settings.Default.c_button_inactive;
		this.btnClear.ParentColor = this.BackColor;
		this.btnClear.Click += this.btnKey_Click;
		this.Controls.Add(this.btnClear);

		this.btnShift = new AirButton();
		this.btnShift.Text = "SHIFT";
		this.btnShift.BackColor = Settings.Default.c_button_inactive;
		this.btnShift.ParentColor = this.BackColor;
		this.btnShift.Click += this.btnKey_Click;
		this.Controls.Add(this.btnShift);

		// Field initializers run before this body, so Capacity is already 47 and one button is
		// made for each of keyMap's first 47 characters, the unshifted set.
		for (int i = 0, loopTo = this.arrKeys.Capacity - 1; i <= loopTo; i++)
		{
			var currentButton = new AirButton();
			currentButton.BackColor = Settings.Default.c_button_inactive;
			currentButton.ParentColor = this.BackColor;
			currentButton.Text = this.keyMap.Substring(i, 1);
			currentButton.Click += this.btnKey_Click;
			this.Controls.Add(currentButton);
			this.arrKeys.Add(currentButton);
		}
	}

	/// <summary>
	/// Index passed to setProperty: a channel index into MixEngine.chData, or a scene number for
	/// the scene cases.
	/// </summary>
	private int activeIndex;
	private string activeProperty = "";
	/// <summary>
	/// The capacity of 47 drives the loops in the constructor and doLayout, and must match half the
	/// length of keyMap.
	/// </summary>
	private List<AirButton> arrKeys = new List<AirButton>(47);
	private System.Windows.Forms.TextBox newText;
	private AirButton btnSave;
	private AirButton btnCancel;
	private AirButton btnSpace;
	private AirButton btnBack;
	private AirButton btnDel;
	private AirButton btnClear;
	private AirButton btnShift;
	private AirButton btnShiftLock;
	private System.Windows.Forms.Label lblProperty;
	/// <summary>
	/// Holds 94 characters: the first 47 are the unshifted labels and the next 47 the shifted ones,
	/// in the same key order. Rows split as 14, 12, 11 and 10 keys, matching the breaks at 13, 25
	/// and 36 in doLayout.
	/// </summary>
	private string keyMap = @"`1234567890-=\qwertyuiop[]asdfghjkl;'zxcvbnm,./" + @"~!@#$%^&*()_+|QWERTYUIOP{}ASDFGHJKL:""ZXCVBNM<>?";
	/// <summary>
	/// Either 0 or 47, the offset into keyMap used to label the keys.
	/// </summary>
	private int shiftMode;

	private void btnCancel_Click(object sender, EventArgs e)
	{
		// Disposes the form directly, so none of the edited text is written back.
		base.Dispose();
	}

	private void btnSave_Click(object sender, EventArgs e)
	{
		// An unknown key matches no case, and the form just closes.
		switch (this.activeProperty ?? "")
		{
			case "ChannelName":
				{
					MixEngine.chData[this.activeIndex].setParam("UI", Channel.Pr.Name, 0, this.newText.Text);
					break;
				}

			case "SceneName":
				{
					MixEngine.setParam("UI", this.activeIndex, MixEngine.Pr.SceneName, 0, this.newText.Text);
					break;
				}

			case "SaveScene":
				{
					MixEngine.setParam("UI", this.activeIndex, MixEngine.Pr.SceneSave, 0, this.newText.Text);
					break;
				}
		}

		this.Close();
	}

	/// <summary>
	/// Must be called before the form is shown; btnSave_Click later uses the stored key and index
	/// to decide where the text goes.
	/// </summary>
	public void setProperty(string property, int index)
	{
		this.activeIndex = index;
		this.activeProperty = property;

		switch (property ?? "")
		{
			case "ChannelName":
				{
					// The channel name limit depends on the console model: 8 characters for M7CL,
					// 4 for O1V96V2 and 6 otherwise.
					if (Console.type == ConsoleTypes.M7CL)
					{
						this.newText.MaxLength = 8;
					}
					else if (Console.type == ConsoleTypes.O1V96V2)
					{
						this.newText.MaxLength = 4;
					}
					else
					{
						this.newText.MaxLength = 6;
					}

					this.newText.Text = MixEngine.chData[index].name;
					// subChannel is shown one-based, so a subChannel of 0 is captioned as "#1";
					// scene indexes below are shown as they are.
					string strSub = (MixEngine.chData[index].subChannel + 1).ToString();
					switch (MixEngine.chData[index].channelType)
					{
						case ChannelTypes.Input:
						case ChannelTypes.STIN:
							{
								this.lblProperty.Text = "Channel #" + strSub + " Name";
								break;
							}

						case ChannelTypes.Matrix:
							{
								this.lblProperty.Text = "Matrix #" + strSub + " Name";
								break;
							}

						case ChannelTypes.Mix:
							{
								this.lblProperty.Text = "Mix #" + strSub + " Name";
								break;
							}

						case ChannelTypes.Stereo:
							{
								this.lblProperty.Text = "Stereo #" + strSub + " Name";
								break;
							}
					}

					break;
				}

			case "SceneName":
				{
					this.newText.MaxLength = 16;
					this.newText.Text = MixEngine.sceneData[index].sceneName;
					this.lblProperty.Text = "Rename Scene #" + index.ToString() + " To...";
					break;
				}

			case "SaveScene":
				{
					this.newText.MaxLength = 16;
					this.newText.Text = DordeTec.Console.sceneName;
					this.lblProperty.Text = "Save To Scene #" + index.ToString() + " As...";
					break;
				}
		}

		// Places the caret after the loaded text so that typing appends to it.
		this.newText.SelectionStart = this.newText.Text.Length;
		this.newText.SelectionLength = 0;
	}

	/// <summary>
	/// Tries sizes from maxSize down in steps of 0.5 while above 4, returning the first font whose
	/// measured text fits the box; with maxSize 20 that is at most 32 tries, 20 down to 4.5. If
	/// none fits it returns a 4-point font, and any exception yields Arial 12.
	/// </summary>
	private Font FontFit(string fontName, FontStyle fontStyle, string thisText, int thisWide, int thisHigh, float maxSize)
	{
		try
		{
			using Graphics g = this.CreateGraphics();
			for (; maxSize > 4f; maxSize -= 0.5f)
			{
				SizeF p;
				var f = new Font(fontName, maxSize, fontStyle);
				p = g.MeasureString(thisText, f);
				if (p.Width <= thisWide && p.Height <= thisHigh)
				{
					return f;
				}
				else
				{
					// Each rejected candidate is disposed here; only the returned font survives.
					f.Dispose();
					continue;
				}
			}

			return new Font(fontName, 4f, fontStyle);
		}
		catch (Exception)
		{
			return new Font("Arial", 12f);
		}
	}

	/// <summary>
	/// Picks a pixel size so that the font's line spacing is about the box height minus 7 pixels:
	/// size = (height - 7) * emHeight / lineSpacing. Heights under 8 are raised to 8, which keeps
	/// the size positive.
	/// </summary>
	private Font GetFontForTextBoxHeight(int TextBoxHeight, Font OriginalFont)
	{
		float EffectiveHeight = TextBoxHeight;
		var CorrectedFont = new Font(OriginalFont.FontFamily, OriginalFont.Size, OriginalFont.Style, GraphicsUnit.Pixel);
		if (EffectiveHeight < 8)
		{
			EffectiveHeight = 8;
		}

		float Height = CorrectedFont.FontFamily.GetEmHeight(CorrectedFont.Style);
		float RealLineSpacing = CorrectedFont.FontFamily.GetLineSpacing(CorrectedFont.Style);
		float NewSize = (EffectiveHeight - 7) * Height / RealLineSpacing;
		CorrectedFont = new Font(CorrectedFont.FontFamily, NewSize, CorrectedFont.Style, GraphicsUnit.Pixel);
		return CorrectedFont;
	}

	private void doLayout()
	{
		// Splits the client area into 14 columns and 6 rows with gaps. For the initial 762 by 397
		// client area this gives floor(742 / 14) - 5 = 48 wide and floor(377 / 6) - 10 = 52 high.
		var sizeButton = new Size((int)Math.Floor((this.ClientRectangle.Width - 20) / 14d) - 5, (int)Math.Floor((this.ClientRectangle.Height - 20) / 6d) - 10);
		// Every button shares one font, chosen so that "Save" fits inside a standard key less a
		// 1-pixel margin on each side.
		Font buttonFont = this.FontFit("Arial", FontStyle.Bold, "Save", sizeButton.Width - 2, sizeButton.Height - 2, 20);
		this.btnBack.Font = buttonFont;
		// BS, DEL, CLEAR, Cancel and Save all use this size of one and a half keys; with 48-pixel
		// keys that is 72 by 52.
		this.btnBack.Width = (int)Math.Round(sizeButton.Width * 1.5d);
		this.btnBack.Height = sizeButton.Height;
		this.btnBack.Location = new Point(this.ClientRectangle.Width - this.btnBack.Width - 10, 10);

		this.btnDel.Font = buttonFont;
		this.btnDel.Size = this.btnBack.Size;
		this.btnDel.Location = new Point(this.btnBack.Left - this.btnDel.Width - 5, 10);

		this.btnClear.Font = buttonFont;
		this.btnClear.Size = this.btnBack.Size;
		this.btnClear.Location = new Point(10, 10);

		this.lblProperty.Font = this.GetFontForTextBoxHeight((int)Math.Round(sizeButton.Height * 0.3d) + 10, this.lblProperty.Font);
		// Leaves room for six wide buttons with gaps: 762 - (72 + 5) * 6 = 300 pixels, centred at
		// a left of 231.
		this.lblProperty.Width = this.ClientRectangle.Width - (this.btnBack.Width + 5) * 6;
		this.lblProperty.Height = (int)Math.Round(sizeButton.Height * 0.3d);
		this.lblProperty.Left = (int)Math.Round(this.ClientRectangle.Width / 2d - this.lblProperty.Width / 2d);
		this.lblProperty.Top = 10;

		this.newText.Top = this.lblProperty.Bottom + 5;
		this.newText.Left = this.lblProperty.Left;
		this.newText.Size = this.lblProperty.Size;
		// The text box font is sized for 60 percent of a key's height, 31 pixels for a 52-pixel
		// key.
		this.newText.Font = this.GetFontForTextBoxHeight((int)Math.Round(sizeButton.Height * 0.6d), this.newText.Font);

		int x = 10;
		int y = this.btnClear.Bottom + 10;

		for (int i = 0, loopTo = this.arrKeys.Capacity - 1; i <= loopTo; i++)
		{
			this.arrKeys[i].Font = buttonFont;
			this.arrKeys[i].Location = new Point(x, y);
			this.arrKeys[i].Size = sizeButton;
			x += sizeButton.Width + 5;
			// After the last key of each row, x moves to a larger indent and y to the next row,
			// giving the staggered rows of a physical keyboard.
			if (i == 13)
			{
				x = (int)(sizeButton.Width * 1.5d) + 10;
				y += sizeButton.Height + 10;
			}

			if (i == 25)
			{
				x = (int)(sizeButton.Width * 2d) + 10;
				y += sizeButton.Height + 10;
			}

			if (i == 36)
			{
				// ' shift on the second row
				x = (int)(sizeButton.Width * 2.5d) + 10;
				y += sizeButton.Height + 10;
				this.btnShift.Font = buttonFont;
				this.btnShift.Width = (int)Math.Round(sizeButton.Width * 1.5d);
				this.btnShift.Height = sizeButton.Height;
				// SHIFT goes at the left edge of the row that follows the third row of keys, so it
				// shares a row with the fourth set.
				this.btnShift.Location = new Point(10, y);
			}
		}

		// This x is not used below; the space bar sits one third of the client width from the left
		// and is one third wide.
		x = (int)(sizeButton.Width * 2.5d) + 10;
		y += sizeButton.Height + 10;

		// ' and space, save, and cancel on the first row
		this.btnSpace.Font = buttonFont;
		this.btnSpace.Width = (int)Math.Round(this.ClientRectangle.Width / 3d);
		this.btnSpace.Height = sizeButton.Height;
		this.btnSpace.Left = (int)Math.Round(this.ClientRectangle.Width / 3d);
		this.btnSpace.Top = y;

		this.btnCancel.Font = buttonFont;
		this.btnCancel.Size = this.btnBack.Size;
		this.btnCancel.Left = this.ClientRectangle.Width - this.btnCancel.Width - 10;
		this.btnCancel.Top = y;

		this.btnSave.Font = buttonFont;
		this.btnSave.Size = this.btnBack.Size;
		// Save sits to the left of Cancel, both right-aligned on the bottom row.
		this.btnSave.Left = this.btnCancel.Left - this.btnSave.Width - 10;
		this.btnSave.Top = y;
	}

	private void frmKeyboard_Load(object sender, EventArgs e)
	{
		this.doLayout();
	}

	private void btnKey_Click(object sender, EventArgs e)
	{
		// Edits are made around SelectionStart only; any selected text is kept and the new
		// character is inserted before it.
		int pos = this.newText.SelectionStart;
		string char_Renamed = ((AirButton)sender).Text;
		string saveText = "";
		// Upper-casing lets the special names match while a single character key never does, since
		// none of them is five letters or "BS".
		switch (char_Renamed.ToUpper() ?? "")
		{
			case "SPACE":
				{
					if (this.newText.Text.Length < this.newText.MaxLength)
					{
						saveText = this.newText.Text.Substring(0, pos) + " " + this.newText.Text.Substring(pos);
						this.newText.Text = saveText;
						this.newText.SelectionStart = pos + 1;
					}

					break;
				}

			case "BS":
				{
					if (pos > 0)
					{
						// Removes the character before the caret: with "abc" and the caret at 2,
						// this gives "ac" with the caret at 1.
						saveText = this.newText.Text.Substring(0, pos - 1) + this.newText.Text.Substring(pos);
						this.newText.Text = saveText;
						this.newText.SelectionStart = pos - 1;
					}

					break;
				}

			case "DEL":
				{
					if (pos < this.newText.Text.Length)
					{
						saveText = this.newText.Text.Substring(0, pos) + this.newText.Text.Substring(pos + 1);
						this.newText.Text = saveText;
						this.newText.SelectionStart = pos;
					}

					break;
				}

			case "SHIFT":
				{
					// Toggles between the two halves of keyMap and shows the state in the SHIFT
					// button's colour; the shift stays on until pressed again.
					if (this.shiftMode == 47)
					{
						this.shiftMode = 0;
						this.btnShift.BackColor = Settings.Default.c_button_inactive;
					}
					else
					{
						this.shiftMode = 47;
						this.btnShift.BackColor = Settings.Default.c_button_active;
					}

					Array dims = this.arrKeys.ToArray();
					int toLines = dims.Length - 1;
					for (int i = 0, loopTo = toLines; i <= loopTo; i++)
						this.arrKeys[i].Text = this.keyMap.Substring(i + this.shiftMode, 1);
					break;
				}

			case "CLEAR":
				{
					this.newText.Text = "";
					this.newText.SelectionStart = 0;

					break;
				}

			default:
				{
					if (this.newText.Text.Length < this.newText.MaxLength)
					{
						saveText = this.newText.Text.Substring(0, pos) + char_Renamed + this.newText.Text.Substring(pos);
						this.newText.Text = saveText;
						this.newText.SelectionStart = pos + 1;
					}

					break;
				}
		}

		// Returns focus to the text box after each button click so the caret stays visible there.
		this.newText.Focus();
	}

	/// <summary>
	/// True while the user drags the form's border, so that layout runs once at the end rather than
	/// on every Resize.
	/// </summary>
	private bool isResizing;

	private void frmKeyboard_Resize(object sender, EventArgs e)
	{
		// Maximizing or restoring raises Resize without ResizeBegin, so layout still runs in those
		// cases.
		if (!this.isResizing)
			this.doLayout();
	}

	private void frmKeyboard_ResizeBegin(object sender, EventArgs e)
	{
		this.isResizing = true;
	}

	private void frmKeyboard_ResizeEnd(object sender, EventArgs e)
	{
		this.isResizing = false;
		this.doLayout();
	}

	// 'UserControl overrides dispose to clean up the component list.
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		// components is only ever assigned by the designer, so it may be null here.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}

	// 'NOTE: The following procedure is required by the Windows Form Designer
	// 'It can be modified using the Windows Form Designer.  
	// 'Do not modify it using the code editor.
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// AutoScaleMode is None, so sizes come only from doLayout and the 762 by 397 client size, not
	/// from system font scaling.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
		this.AutoScaleMode = AutoScaleMode.None;
		this.BackColor = Color.FromArgb(50, 50, 50);
		this.ClientSize = new Size(762, 397);
		this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
		this.Name = "frmKeyboard";
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Keyboard";
		this.TopMost = true;
		this.Load += this.frmKeyboard_Load;
		this.ResizeBegin += this.frmKeyboard_ResizeBegin;
		this.Resize += this.frmKeyboard_Resize;
		this.ResizeEnd += this.frmKeyboard_ResizeEnd;
		this.ResumeLayout(false);
	}
}
}
