/*
 * Wraps an ObjectCallable so it can be passed wherever a typed Action<string> delegate is
 * expected.
 */
namespace CompilerGenerated
{
	using System;
	using Boo.Lang.Runtime;
	using UnityEngine;

	[Serializable()]
	internal sealed class StringActionAdaptor
	{

		protected ObjectCallable target;

		public StringActionAdaptor(ObjectCallable from)
		{
			this.target = from;
		}

		public void Invoke(string menuName)
		{
			// The cast to object matches the callable's untyped Invoke signature.
			this.target.Invoke((object)menuName);
		}

		public static Action<string> Adapt(ObjectCallable from)
		{
			return new Action<string>(new CompilerGenerated.StringActionAdaptor(from).Invoke);
		}
	}
}
