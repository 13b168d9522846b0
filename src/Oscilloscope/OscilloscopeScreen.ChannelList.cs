namespace Oscilloscope
{
	using System;
	using EUClass;

	public partial class OscilloscopeScreen
	{
		/// <summary>
		/// A channel was added, removed, got a value or changed a property: the grid follows the
		/// newest sample and the screen is redrawn. A file load redraws once when it ends.
		/// </summary>
		private void channelCollection_ListModified(object sender, ListWithEvents<Channel>.ListModifiedEventArgs e)
		{
			if(this.open) return;
			int dataWidth = CalculateLongestSeriesLength();
			this.scrollOffset = dataWidth <= 1 ? 0 : (int)Math.Round(dataWidth * dataSpacing) % GridSpacing;
			if(chartCursor.Visible && cursorType == CursorType.Vertical)
			{
				this.SetCursorContext();
			}
			this.RequireInvalidate();
		}
	}
}
