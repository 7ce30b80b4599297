// Stand-in for the vendor's Infragistics.Win.FormattedLinkLabel.FormattedTextUIElement: small working replacement (lays out and draws formatted text with its links, hot-tracks, presses and clicks them; no editing).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Lays out and draws the value of its <see cref="FormattedLinkEmbeddableUIElement"/>: plain text in the
	/// owner's appearance, links in their link appearances and underlined as the editor says. The mouse
	/// hot-tracks, presses and clicks the links; the text is never edited.
	/// </summary>
	public class FormattedTextUIElement : UIElement
	{
		/// <summary>False: formatted text is shown, not edited.</summary>
		public const bool EDITING_SUPPORTED = false;

		#region Private Members

		private ParsedFormattedTextValue value = null;
		private FormattedTextLayout layout = null;
		private Font createdFont = null;
		private AppearanceData[] linkAppearances = new AppearanceData[0];
		private Point origin = Point.Empty;
		private int hotLinkIndex = -1;
		private int pressedLinkIndex = -1;
		private int clickedLinkIndex = -1;
		private int activeLinkIndex = -1;

		#endregion Private Members

		#region Constructor

		internal FormattedTextUIElement(FormattedLinkEmbeddableUIElement parent) : base(parent)
		{
		}

		#endregion Constructor

		#region Properties

		private FormattedLinkEmbeddableUIElement EmbeddableElement
		{
			get { return (FormattedLinkEmbeddableUIElement)this.Parent; }
		}

		internal ParsedFormattedTextValue Value
		{
			get { return this.value; }
		}

		internal int LinkCount
		{
			get { return null != this.value ? this.value.LinkCount : 0; }
		}

		// The link PerformAction moves between and activates; drawn with a focus rectangle.
		internal int ActiveLinkIndex
		{
			get { return this.activeLinkIndex; }
			set
			{
				this.activeLinkIndex = value;
				this.DirtyChildElements();
			}
		}

		internal int FirstLineBaseline
		{
			get { return null != this.layout ? this.origin.Y + this.layout.FirstLineBaseline : -1; }
		}

		/// <summary>Returns the hand over a link.</summary>
		public override Cursor Cursor
		{
			get { return this.hotLinkIndex >= 0 ? Cursors.Hand : null; }
		}

		/// <summary>Returns the title of the link under the mouse when the editor shows title tool tips.</summary>
		public override string ToolTipText
		{
			get
			{
				if (this.hotLinkIndex < 0 || this.EmbeddableElement.Editor.ShowTitleToolTips == DefaultableBoolean.False)
					return null;

				return this.value.GetLinkTitle(this.hotLinkIndex);
			}
		}

		#endregion Properties

		#region Layout

		/// <summary>
		/// Lays the owner's value out in the element with the owner's font, wrapping as the owner says, aligned by the appearance.
		/// </summary>
		protected override void PositionChildElements()
		{
			this.ReleaseLayout();

			FormattedLinkEmbeddableUIElement parent = this.EmbeddableElement;
			FormattedLinkEditor editor = parent.Editor;

			this.value = editor.GetParsedValue(parent.Owner, parent.OwnerContext);

			int count = this.value.LinkCount;

			if (this.hotLinkIndex >= count)
				this.hotLinkIndex = -1;
			if (this.pressedLinkIndex >= count)
				this.pressedLinkIndex = -1;
			if (this.activeLinkIndex >= count)
				this.activeLinkIndex = -1;

			this.linkAppearances = editor.ResolveLinkAppearances(parent.Owner, parent.OwnerContext, this.value, this.pressedLinkIndex, this.hotLinkIndex);

			AppearanceData appearance = this.ResolveAppearance();
			bool createdFont;
			Font font = editor.GetFont(parent.Owner, parent.OwnerContext, ref appearance, out createdFont);

			if (createdFont)
				this.createdFont = font;

			this.layout = editor.CreateLayout(this.value, font, this.linkAppearances, this.Rect.Width, parent.Owner.WrapText(parent.OwnerContext));
			this.origin = DrawUtility.AlignRect(this.Rect, this.layout.Size, appearance.TextHAlign, appearance.TextVAlign).Location;
		}

		private void ReleaseLayout()
		{
			if (null != this.layout)
				this.layout.Dispose();

			if (null != this.createdFont)
				this.createdFont.Dispose();

			this.layout = null;
			this.createdFont = null;
		}

		private int GetLinkAt(Point point)
		{
			if (null == this.layout)
				return -1;

			return this.layout.GetLinkAt(new Point(point.X - this.origin.X, point.Y - this.origin.Y));
		}

		#endregion Layout

		#region Drawing

		/// <summary>
		/// Draws nothing: the owner's element draws the background.
		/// </summary>
		protected override void DrawBackColor(Graphics graphics, ref AppearanceData appearance)
		{
		}

		/// <summary>
		/// Draws the link backgrounds, the text, the link underlines and the focus rectangle of the active link.
		/// </summary>
		protected override void DrawForeground(Graphics graphics, ref AppearanceData appearance)
		{
			if (null == this.layout)
				return;

			bool enabled = this.Enabled;
			Color textColor = enabled ? appearance.ForeColor
				: appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColorDisabled) ? appearance.ForeColorDisabled : SystemColors.GrayText;
			Color[] linkColors = new Color[this.linkAppearances.Length];
			FormattedLinkEditor editor = this.EmbeddableElement.Editor;
			GraphicsState state = graphics.Save();

			try
			{
				graphics.SetClip(this.Rect, CombineMode.Intersect);

				for (int i = 0; i < linkColors.Length; i++)
				{
					linkColors[i] = enabled ? this.linkAppearances[i].ForeColor : textColor;

					Color backColor = this.linkAppearances[i].BackColor;

					if (this.linkAppearances[i].HasPropertyBeenSet(AppearancePropFlags.BackColor) && backColor.A > 0)
					{
						using (SolidBrush brush = new SolidBrush(backColor))
						{
							foreach (Rectangle rect in this.layout.GetLinkRects(i))
								graphics.FillRectangle(brush, this.Offset(rect));
						}
					}
				}

				this.layout.Draw(graphics, this.origin, delegate(int linkIndex)
				{
					return linkIndex < 0 ? textColor : linkColors[linkIndex];
				});

				// libgdiplus draws no font underline: the underlines are lines
				for (int i = 0; i < linkColors.Length; i++)
				{
					if (!editor.IsLinkUnderlined(i == this.hotLinkIndex))
						continue;

					using (Pen pen = new Pen(linkColors[i]))
					{
						foreach (Rectangle underline in this.layout.GetLinkUnderlines(i))
						{
							Rectangle line = this.Offset(underline);
							graphics.DrawLine(pen, line.Left, line.Top, line.Right - 1, line.Top);
						}
					}
				}

				if (this.activeLinkIndex >= 0)
				{
					foreach (Rectangle rect in this.layout.GetLinkRects(this.activeLinkIndex))
						ControlPaint.DrawFocusRectangle(graphics, this.Offset(rect));
				}
			}
			finally
			{
				graphics.Restore(state);
			}
		}

		private Rectangle Offset(Rectangle rect)
		{
			rect.Offset(this.origin);
			return rect;
		}

		#endregion Drawing

		#region Mouse

		/// <summary>Hot-tracks the link under the mouse.</summary>
		protected internal override void OnMouseMove(MouseEventArgs e)
		{
			this.SetHotLink(this.GetLinkAt(e.Location));
		}

		/// <summary>Ends the hot-tracking.</summary>
		protected internal override void OnMouseLeave()
		{
			this.SetHotLink(-1);
		}

		/// <summary>Presses the link under the left button.</summary>
		protected internal override bool OnMouseDown(MouseEventArgs e)
		{
			int link = e.Button == MouseButtons.Left ? this.GetLinkAt(e.Location) : -1;

			if (link < 0)
				return false;

			this.pressedLinkIndex = link;
			this.clickedLinkIndex = -1;
			this.DirtyChildElements();

			return true;
		}

		/// <summary>Releases the pressed link; it is clicked if the button is released over it.</summary>
		protected internal override bool OnMouseUp(MouseEventArgs e)
		{
			if (this.pressedLinkIndex < 0)
				return false;

			this.clickedLinkIndex = this.GetLinkAt(e.Location) == this.pressedLinkIndex ? this.pressedLinkIndex : -1;
			this.pressedLinkIndex = -1;
			this.DirtyChildElements();

			return true;
		}

		/// <summary>Clicks the link pressed and released.</summary>
		protected internal override bool OnClick()
		{
			int link = this.clickedLinkIndex;

			this.clickedLinkIndex = -1;

			if (link < 0)
				return false;

			this.EmbeddableElement.Editor.OnLinkClicked(this, link);

			return true;
		}

		private void SetHotLink(int link)
		{
			if (link == this.hotLinkIndex)
				return;

			this.hotLinkIndex = link;
			this.DirtyChildElements();
		}

		#endregion Mouse

		#region Dispose

		/// <summary>Releases the layout.</summary>
		protected override void OnDispose()
		{
			this.ReleaseLayout();
		}

		#endregion Dispose
	}
}
