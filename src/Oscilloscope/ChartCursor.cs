namespace Oscilloscope
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The box in the screen's upper right corner that shows the a and b cursors' values (or
	/// times) and the difference between them, one line each.
	/// </summary>
	public class ChartCursor : Control
	{
		private int height;
		private int minWidth = 48;
		System.String strCursor_a = "";
		System.String strCursor_b = "";
		System.String strDelta = "";

		public int MinWidth
		{
			get
			{
				return minWidth;
			}
			set
			{
				if(minWidth != value)
				{
					minWidth = value;
					this.CalculateSize();
				}
			}
		}

		public void SetContext(string aCursor, string bCursor, string delta)
		{
			// Resizes and repaints only when a text actually changed.
			if(this.strCursor_a != aCursor || this.strCursor_b != bCursor || this.strDelta != delta)
			{
				this.strCursor_a = aCursor;
				this.strCursor_b = bCursor;
				this.strDelta = delta;

				this.CalculateSize();
				this.Invalidate();
			}
		}

		private void CalculateSize()
		{
			//Calcualte Width
			using(Graphics graphics = this.CreateGraphics())
			{
				using(Font font = new Font("Arial", 10.0F, FontStyle.Bold))
				{
					int maxLength;
					int width = (int)Math.Ceiling(graphics.MeasureString(this.strCursor_a, font).Width);
					maxLength = (int)Math.Ceiling(graphics.MeasureString(this.strCursor_b, font).Width);
					if(maxLength > width)
					{
						width = maxLength;
					}
					// The delta gets a "Δ " prefix only when it is not empty.
					if(this.strDelta == "")
					{
						maxLength = (int)Math.Ceiling(graphics.MeasureString(this.strDelta, font).Width);
					}
					else
					{
						maxLength = (int)Math.Ceiling(graphics.MeasureString("Δ " + this.strDelta, font).Width);
					}
					if(maxLength > width)
					{
						width = maxLength;
					}
					if(width < 2) width = 2;

					// 32 px are added to the widest of the three texts, never going below
					// MinWidth. For example, a widest text of 60 gives 92.
					int drawAreaWidth = 32 + width;

					if(drawAreaWidth < this.MinWidth)
					{
						drawAreaWidth = this.MinWidth;
					}

					this.Size = new Size(drawAreaWidth, this.height);
				}
			}
		}
		public ChartCursor()
		{
			this.DoubleBuffered = true;
			using(Font font = new Font("Arial", 10.0F, FontStyle.Bold))
			{
				this.height = font.Height * 3 + 8;
			}
			this.Size = new Size(this.minWidth, this.height);
		}

		/// <summary>
		/// Measuring the texts makes the handle before the box has a parent, and Mono does not
		/// move such a handle into the parent's window once that is made: the box makes its
		/// handle anew then.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if(this.Parent != null)
			{
				this.Parent.HandleCreated += delegate(object sender, EventArgs args)
				{
					if(this.IsHandleCreated) this.RecreateHandle();
				};
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics grfx = e.Graphics;
			grfx.Clear(Color.FromArgb(32, 32, 32));
			grfx.DrawRectangle(Pens.Gray, 0, 0, this.Width - 1, this.Height - 1);
			using(Font font = new Font("Arial", 10.0F, FontStyle.Bold))
			{
				int lineHeight = font.Height;
				grfx.DrawString("a", font, Brushes.White, 4, 4);
				grfx.DrawString(this.strCursor_a, font, Brushes.White, 20, 4);
				grfx.DrawString("b", font, Brushes.White, 4, 4 + lineHeight);
				grfx.DrawString(this.strCursor_b, font, Brushes.White, 20, 4 + lineHeight);
				if(this.strDelta != "")
				{
					grfx.DrawString("Δ " + this.strDelta, font, Brushes.White, 4, 4 + 2 * lineHeight);
				}
			}
		}
	}
}
