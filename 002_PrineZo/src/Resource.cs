public abstract class Resource
{
	private string description;

	private string code;

	private bool enabled;

	private ErrorCode owner;

	public string GetCode()
	{
		return code;
	}

	protected void SetCode(string value)
	{
		code = value;
	}

	public ErrorCode GetOwner()
	{
		return owner;
	}

	protected void SetOwner(ErrorCode value)
	{
		owner = value;
	}

	public string GetDescription()
	{
		return description;
	}

	protected void SetDescription(string value)
	{
		description = value;
	}

	public bool IsEnabled()
	{
		return enabled;
	}

	protected void SetEnabled(bool value)
	{
		enabled = value;
	}

	public Resource(string code)
	{
		this.code = code;
	}

	public Resource(ErrorCode owner, string code)
	{
		this.owner = owner;
		this.code = code;
	}

	public Resource(ErrorCode owner, string code, string description)
	{
		this.owner = owner;
		this.code = code;
		this.description = description;
	}

	public abstract LogLevel Resolve();
}
