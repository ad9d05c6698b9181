public sealed class KeyValueItem
{
	private string key;

	private string value;

	private string label;

	private string note;

	public KeyValueItem(string key, string value, string label, string note)
	{
		this.key = key;
		this.value = value;
		this.label = label;
		this.note = note;
	}

	public string GetKey()
	{
		return key;
	}

	public void SetKey(string newKey)
	{
		key = newKey;
	}

	public string GetValue()
	{
		return value;
	}

	public void SetValue(string newValue)
	{
		value = newValue;
	}

	public string GetLabel()
	{
		return label;
	}

	public void SetLabel(string newLabel)
	{
		label = newLabel;
	}

	public string GetNote()
	{
		return note;
	}

	public void SetNote(string newNote)
	{
		note = newNote;
	}
}
