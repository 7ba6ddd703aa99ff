// Stand-in for the runtime's binding of a COM object's events, which .NET does only where COM
// interop runs: when a program adds a handler to an event of a COM object, the runtime reads the
// event interface's ComEventInterface attribute and creates the provider that it names over
// that object.
namespace MobileDeviceLibraryLib.Stubs
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	public static class ComEventBinding
	{
		public static TEvent Bind<TEvent>(object comObject)
		{
			ComEventInterfaceAttribute attribute = typeof(TEvent).GetCustomAttribute<ComEventInterfaceAttribute>();
			return (TEvent)Activator.CreateInstance(attribute.EventProvider, comObject);
		}
	}
}
