// Example: binds the device-enumeration and device events over the stand-in of the component
// (stubs/), fires the notices of each device id given, and prints what each handler receives.
namespace MobileDeviceLibraryLib.Example
{
	using System;
	using MobileDeviceLibraryLib.Stubs;

	internal static class Program
	{
		private static int Main(string[] args)
		{
			// With no device id there is nothing to fire, so the program prints usage and exits
			// with status 1.
			if (args.Length == 0)
			{
				Console.WriteLine("usage: dotnet run --project example -- DEVICE-ID [DEVICE-ID ...]");
				return 1;
			}
			// Both bindings share this one component. It looks up connection points by interface
			// GUID, so the manager and device providers each reach their own connection point,
			// which is created on first lookup.
			ComponentEventSource component = new ComponentEventSource();
			// Bind reads the ComEventInterface attribute of the event interface and creates the
			// provider type it names, passing the component to its constructor.
			_IMDMDeviceEnumEvents_Event manager = ComEventBinding.Bind<_IMDMDeviceEnumEvents_Event>(component);
			_IMobileDeviceEvents_Event device = ComEventBinding.Bind<_IMobileDeviceEvents_Event>(component);

			manager.OnDeviceDetailsAvailable += (index, propertyId, propertyValue) => Console.WriteLine($"  OnDeviceDetailsAvailable: #{index} {propertyId} = {propertyValue}");
			// Because of the ref parameter, the lambda must spell out every parameter type.
			// pciConn is the caller's own CONNECTIONINFO.
			manager.OnDeviceDetailsChanged += (uint index, ConnectionProperty propertyIdsChanged, ref CONNECTIONINFO pciConn) => Console.WriteLine($"  OnDeviceDetailsChanged: #{index} {propertyIdsChanged}, device id {pciConn.szDeviceId}");
			_IMobileDeviceEvents_OnSyncStateChangedEventHandler first = (state, curItem, totalItems) => Console.WriteLine($"  OnSyncStateChanged, first handler: {state}, item {curItem} of {totalItems}");
			_IMobileDeviceEvents_OnSyncStateChangedEventHandler second = (state, curItem, totalItems) => Console.WriteLine($"  OnSyncStateChanged, second handler: {state}, item {curItem} of {totalItems}");
			device.OnSyncStateChanged += first;
			device.OnSyncStateChanged += second;
			device.OnFileOperationStateChanged += (optype, bytesDone, totalBytes) => Console.WriteLine($"  OnFileOperationStateChanged: {optype}, {bytesDone} of {totalBytes} bytes");
			device.OnChangesToDeviceComputed += (addCount, modifyCount, deleteCount, estimate, isSlowSync) => Console.WriteLine($"  OnChangesToDeviceComputed: {addCount} added, {modifyCount} modified, {deleteCount} deleted, estimate {estimate}, slow sync {isSlowSync}");
			device.OnChangesToStoreComputed += (addCount, modifyCount, deleteCount) => Console.WriteLine($"  OnChangesToStoreComputed: {addCount} added, {modifyCount} modified, {deleteCount} deleted");
			device.OnStartingATSync += (serial, manufacturer, model) => Console.WriteLine($"  OnStartingATSync: {serial}, {manufacturer}, {model}");

			// index is uint to match the first parameter of the enumeration notices. With
			// arguments A B, device A is announced as #0 and B as #1. Each Fire runs
			// synchronously, so the captured index and id are still current.
			for (uint index = 0; index < args.Length; index++)
			{
				string id = args[index];
				// info is a local so that it can be passed by ref into OnDeviceDetailsChanged.
				CONNECTIONINFO info = new CONNECTIONINFO { szDeviceId = id };
				Console.WriteLine($"device {id}:");
				component.Fire<_IMDMDeviceEnumEvents>(sink => sink.OnDeviceDetailsAvailable(index, ConnectionProperty.MDM_CP_DEVICEID, id));
				component.Fire<_IMDMDeviceEnumEvents>(sink => sink.OnDeviceDetailsChanged(index, ConnectionProperty.MDM_CP_DEVICEID, ref info));
				// Both sync handlers added above receive this notice.
				component.Fire<_IMobileDeviceEvents>(sink => sink.OnSyncStateChanged(SyncState.MDM_SS_RECV_INPROGRESS, 3, 10));
				component.Fire<_IMobileDeviceEvents>(sink => sink.OnFileOperationStateChanged(FileOperationType.MDM_FSOP_READ, 512, 2048));
				component.Fire<_IMobileDeviceEvents>(sink => sink.OnChangesToDeviceComputed(2, 1, 0, 3, false));
				component.Fire<_IMobileDeviceEvents>(sink => sink.OnChangesToStoreComputed(1, 0, 1));
				component.Fire<_IMobileDeviceEvents>(sink => sink.OnStartingATSync(id, "manufacturer", "model"));
			}

			device.OnSyncStateChanged -= first;
			Console.WriteLine("after removing the first OnSyncStateChanged handler:");
			component.Fire<_IMobileDeviceEvents>(sink => sink.OnSyncStateChanged(SyncState.MDM_SS_RECV_END, 10, 10));

			((IDisposable)manager).Dispose();
			((IDisposable)device).Dispose();
			// The count is taken after both providers are disposed, and 0 is expected.
			// AdvisedCount creates a missing connection point, so the lookup itself cannot fail.
			Console.WriteLine($"sinks still advised: {component.AdvisedCount<_IMDMDeviceEnumEvents>() + component.AdvisedCount<_IMobileDeviceEvents>()}");
			return 0;
		}
	}
}
