namespace Com.APP.Common
{
	/// <summary>
	/// A combo box item: the text shown and its value.
	/// </summary>
	public class Item
	{
		public Item(string text, string value)
		{
			this.TextField = text;
			this.ValueField = value;
		}

		public string TextField { get; set; }
		public string ValueField { get; set; }
	}
}
