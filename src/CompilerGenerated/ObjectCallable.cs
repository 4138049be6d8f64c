namespace CompilerGenerated
{
	using System;

	/// <summary>
	/// A callable that takes one object, as StringActionAdaptor wraps it.
	/// </summary>
	[Serializable()]
	public delegate void ObjectCallable(object arg);
}
