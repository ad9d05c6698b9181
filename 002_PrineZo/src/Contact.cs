public sealed class Contact
{
	private string title;

	private string code;

	private string name;

	private int order;

	private string owner;

	private string region;

	private string city;

	private string street;

	private string zip;

	private string phone;

	private string email;

	private int year;

	private int score;

	public Contact()
	{
	}

	public Contact(string code, string name, int order, string owner, string region, string city, string street, string zip, string phone, string email, int year, int score)
	{
		this.code = code;
		this.name = name;
		this.order = order;
		this.owner = owner;
		this.region = region;
		this.city = city;
		this.street = street;
		this.zip = zip;
		this.phone = phone;
		this.email = email;
		this.year = year;
		this.score = score;
	}

	public bool HasName()
	{
		return !string.IsNullOrEmpty(name);
	}

	public bool HasCode()
	{
		return !string.IsNullOrEmpty(code);
	}

	public string GetTitle()
	{
		return title;
	}

	public void SetTitle(string value)
	{
		title = value;
	}

	public string GetCode()
	{
		return code;
	}

	public void SetCode(string value)
	{
		code = value;
	}

	public string GetName()
	{
		return name;
	}

	public void SetName(string value)
	{
		name = value;
	}

	public int GetOrder()
	{
		return order;
	}

	public void SetOrder(int value)
	{
		order = value;
	}

	public string GetOwner()
	{
		return owner;
	}

	public void SetOwner(string value)
	{
		owner = value;
	}

	public string GetRegion()
	{
		return region;
	}

	public void SetRegion(string value)
	{
		region = value;
	}

	public string GetCity()
	{
		return city;
	}

	public void SetCity(string value)
	{
		city = value;
	}

	public string GetStreet()
	{
		return street;
	}

	public void SetStreet(string value)
	{
		street = value;
	}

	public string GetZip()
	{
		return zip;
	}

	public void SetZip(string value)
	{
		zip = value;
	}

	public string GetPhone()
	{
		return phone;
	}

	public void SetPhone(string value)
	{
		phone = value;
	}

	public string GetEmail()
	{
		return email;
	}

	public void SetEmail(string value)
	{
		email = value;
	}

	public int GetYear()
	{
		return year;
	}

	public void SetYear(int value)
	{
		year = value;
	}

	public int GetScore()
	{
		return score;
	}

	public void SetScore(int value)
	{
		score = value;
	}

	public void ClearAll()
	{
		title = null;
		code = null;
		name = null;
		order = 0;
		owner = null;
		region = null;
		city = null;
		street = null;
		zip = null;
		phone = null;
		email = null;
	}
}
