/*
 * A serializable exception type whose constructors pass their arguments to Exception and then call
 * Bootstrap.Bootstrapper.Initialize, including the protected constructor that serialization uses
 * to rebuild the exception from stored data.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Faults;

[Serializable]
internal class ProcessingException : Exception
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ProcessingException()
	{
		Bootstrap.Bootstrapper.Initialize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ProcessingException(string message)
		: base(message)
	{
		Bootstrap.Bootstrapper.Initialize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected ProcessingException(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
		Bootstrap.Bootstrapper.Initialize();
	}
}
