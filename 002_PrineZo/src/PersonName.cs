using System;
using System.Text;
using System.Xml;

internal sealed class PersonName : RecordBase
{
	private string alias;

	private string firstName;

	private string lastName;

	private string nickname;

	private string suffix;

	private string prefix;

	public PersonName()
		: base(null, null, null, null, null, null, null, null, null, null)
	{
	}

	public PersonName(string alias, string firstName, string lastName, string nickname, string suffix, string prefix, string base1, string base2, string base3, string base4, string base5, string base6, string base7, string base8, string base9, string base10)
		: base(base1, base2, base3, base4, base5, base6, base7, base8, base9, base10)
	{
		this.alias = alias;
		this.firstName = firstName;
		this.lastName = lastName;
		this.nickname = nickname;
		this.suffix = suffix;
		this.prefix = prefix;
	}

	public override string GetCategory()
	{
		return Localizer.vx(-826626403);
	}

	public string GetAlias()
	{
		return alias;
	}

	public string GetFirstName()
	{
		return firstName;
	}

	public string GetLastName()
	{
		return lastName;
	}

	public string GetNickname()
	{
		return nickname;
	}

	public string GetSuffix()
	{
		return suffix;
	}

	public string GetPrefix()
	{
		return prefix;
	}

	public override void LoadFields(XmlNode node)
	{
		base.LoadFields(node.SelectSingleNode(Localizer.vx(-826619002)));
		alias = TextHelpers.RequireNodeText(node, Localizer.vx(-826618987));
		firstName = TextHelpers.RequireNodeText(node, Localizer.vx(-826618905));
		lastName = TextHelpers.RequireNodeText(node, Localizer.vx(-826618891));
		nickname = TextHelpers.RequireNodeText(node, Localizer.vx(-826618938));
		suffix = TextHelpers.RequireNodeText(node, Localizer.vx(-826618922));
		prefix = TextHelpers.RequireNodeText(node, Localizer.vx(-826619092));
	}

	public override string ToDetailString()
	{
		StringBuilder stringBuilder = new StringBuilder(Localizer.vx(-826619073));
		stringBuilder.Append(string.Format(Localizer.vx(-826619116), alias));
		stringBuilder.Append(string.Format(Localizer.vx(-826619019), firstName));
		stringBuilder.Append(string.Format(Localizer.vx(-826619058), lastName));
		stringBuilder.Append(string.Format(Localizer.vx(-826619219), nickname));
		stringBuilder.Append(string.Format(Localizer.vx(-826619254), suffix));
		stringBuilder.Append(string.Format(Localizer.vx(-826619149), prefix));
		stringBuilder.Append(base.ToDetailString());
		stringBuilder.Append(Localizer.vx(-826619178));
		return stringBuilder.ToString();
	}

	public override string ToLines()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(string.Format(Localizer.vx(-826619348), alias, Environment.NewLine));
		stringBuilder.Append(string.Format(Localizer.vx(-826619293), firstName, Environment.NewLine));
		stringBuilder.Append(string.Format(Localizer.vx(-826619326), lastName, Environment.NewLine));
		stringBuilder.Append(string.Format(Localizer.vx(-826620487), nickname, Environment.NewLine));
		stringBuilder.Append(string.Format(Localizer.vx(-826620520), suffix, Environment.NewLine));
		stringBuilder.Append(string.Format(Localizer.vx(-826620425), prefix, Environment.NewLine));
		stringBuilder.Append(base.ToLines());
		return stringBuilder.ToString();
	}

	public override string GetDisplayName()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(string.Format(Localizer.vx(-826620626), firstName));
		stringBuilder.Append(string.Format(Localizer.vx(-826620665), lastName));
		if (!string.IsNullOrEmpty(prefix))
		{
			stringBuilder.Append(string.Format(Localizer.vx(-826620570), prefix));
		}
		if (!string.IsNullOrEmpty(suffix))
		{
			stringBuilder.Append(string.Format(Localizer.vx(-826620551), suffix));
		}
		if (!string.IsNullOrEmpty(alias))
		{
			stringBuilder.Append(string.Format(Localizer.vx(-826620766), alias));
		}
		if (!string.IsNullOrEmpty(nickname))
		{
			stringBuilder.Append(string.Format(Localizer.vx(-826620785), nickname));
		}
		stringBuilder.Append(Localizer.vx(-826620680));
		stringBuilder.Append(BuildSummary());
		stringBuilder.Append(Localizer.vx(-826620729));
		return stringBuilder.ToString();
	}

	public override bool HasDate()
	{
		if (!base.HasDate())
		{
			return false;
		}
		if (string.IsNullOrEmpty(firstName))
		{
			return false;
		}
		if (string.IsNullOrEmpty(lastName))
		{
			return false;
		}
		return true;
	}
}
