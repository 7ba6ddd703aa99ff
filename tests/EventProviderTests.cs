/*
 * These tests bind each event interface's provider over a new ComponentEventSource with
 * ComEventBinding.Bind. They add or remove handlers, then fire notices from the component's side
 * through its connection points. Each test then checks two things: the strings the handlers
 * recorded in m_Received, and how many sinks remain advised. Fire walks the sinks in cookie order,
 * which is the order they were advised, so the recorded order follows the order of the Fire calls
 * and of the additions. AdvisedCount is the measure of subscription: adding a handler is expected
 * to advise a sink, and removing or disposing is expected to unadvise it.
 */
namespace MobileDeviceLibraryLib.Tests
{
	using System;
	using System.Collections.Generic;
	using MobileDeviceLibraryLib.Stubs;
	using Xunit;

	/// <summary>
	/// The providers are bound as a program gets them: from the event interface's
	/// ComEventInterface attribute, over the stand-in of the component.
	/// </summary>
	public class EventProviderTests
	{
		/// <summary>
		/// xUnit creates a new instance of the class for each test, so every test starts with an
		/// empty component and an empty list.
		/// </summary>
		private readonly ComponentEventSource m_Component = new ComponentEventSource();
		private readonly List<string> m_Received = new List<string>();

		/// <summary>
		/// The shared sync notice. AddSyncState records it as, for example, "sync MDM_SS_SEND_BEGIN
		/// 1/4".
		/// </summary>
		private void FireSyncState() => m_Component.Fire<_IMobileDeviceEvents>(sink => sink.OnSyncStateChanged(SyncState.MDM_SS_SEND_BEGIN, 1, 4));

		private void AddSyncState(string name, SyncState state, int curItem, int totalItems) => m_Received.Add($"{name} {state} {curItem}/{totalItems}");

		[Fact]
		public void DeviceEnumerationNoticesReachTheirHandlersAndAByRefChangeReachesTheComponent()
		{
			_IMDMDeviceEnumEvents_Event manager = ComEventBinding.Bind<_IMDMDeviceEnumEvents_Event>(m_Component);
			manager.OnDeviceDetailsAvailable += (index, propertyId, propertyValue) => m_Received.Add($"available {index} {propertyId} {propertyValue}");
			manager.OnDeviceDetailsChanged += (uint index, ConnectionProperty propertyIdsChanged, ref CONNECTIONINFO pciConn) =>
			{
				m_Received.Add($"changed {index} {propertyIdsChanged} {pciConn.szDeviceId}");
				pciConn.szDisplayName = "set by the handler";
			};

			CONNECTIONINFO info = new CONNECTIONINFO { szDeviceId = "PHONE-1" };
			m_Component.Fire<_IMDMDeviceEnumEvents>(sink => sink.OnDeviceDetailsAvailable(7, ConnectionProperty.MDM_CP_DEVICEID, "PHONE-1"));
			// The property id is DISPLAYNAME here while the string records szDeviceId, which gives
			// "changed 7 MDM_CP_DISPLAYNAME PHONE-1".
			m_Component.Fire<_IMDMDeviceEnumEvents>(sink => sink.OnDeviceDetailsChanged(7, ConnectionProperty.MDM_CP_DISPLAYNAME, ref info));

			Assert.Equal(new[] { "available 7 MDM_CP_DEVICEID PHONE-1", "changed 7 MDM_CP_DISPLAYNAME PHONE-1" }, m_Received);
			Assert.Equal("set by the handler", info.szDisplayName);
		}

		[Fact]
		public void EachDeviceNoticeReachesOnlyTheHandlerOfItsOwnEvent()
		{
			_IMobileDeviceEvents_Event device = ComEventBinding.Bind<_IMobileDeviceEvents_Event>(m_Component);
			device.OnSyncStateChanged += (state, curItem, totalItems) => AddSyncState("sync", state, curItem, totalItems);
			device.OnFileOperationStateChanged += (optype, bytesDone, totalBytes) => m_Received.Add($"file {optype} {bytesDone}/{totalBytes}");
			device.OnChangesToDeviceComputed += (add, modify, delete, estimate, isSlowSync) => m_Received.Add($"device {add} {modify} {delete} {estimate} {isSlowSync}");
			device.OnChangesToStoreComputed += (add, modify, delete) => m_Received.Add($"store {add} {modify} {delete}");
			device.OnStartingATSync += (serial, manufacturer, model) => m_Received.Add($"at {serial} {manufacturer} {model}");

			// Each notice is fired once. Exactly one string per notice, in firing order, shows
			// that no notice reached another event's handler.
			FireSyncState();
			m_Component.Fire<_IMobileDeviceEvents>(sink => sink.OnFileOperationStateChanged(FileOperationType.MDM_FSOP_WRITE, 10, 20));
			m_Component.Fire<_IMobileDeviceEvents>(sink => sink.OnChangesToDeviceComputed(1, 2, 3, 4, true));
			m_Component.Fire<_IMobileDeviceEvents>(sink => sink.OnChangesToStoreComputed(5, 6, 7));
			m_Component.Fire<_IMobileDeviceEvents>(sink => sink.OnStartingATSync("SN1", "maker", "model"));

			Assert.Equal(new[]
			{
				"sync MDM_SS_SEND_BEGIN 1/4",
				"file MDM_FSOP_WRITE 10/20",
				"device 1 2 3 4 True",
				"store 5 6 7",
				"at SN1 maker model",
			}, m_Received);
		}

		[Fact]
		public void RemovingOneOfTwoHandlersStopsOnlyItsNoticesAndRemovingOneNeverAddedDoesNothing()
		{
			_IMobileDeviceEvents_Event device = ComEventBinding.Bind<_IMobileDeviceEvents_Event>(m_Component);
			_IMobileDeviceEvents_OnSyncStateChangedEventHandler removed = (state, curItem, totalItems) => AddSyncState("removed", state, curItem, totalItems);
			_IMobileDeviceEvents_OnSyncStateChangedEventHandler kept = (state, curItem, totalItems) => AddSyncState("kept", state, curItem, totalItems);
			_IMobileDeviceEvents_OnSyncStateChangedEventHandler neverAdded = (state, curItem, totalItems) => AddSyncState("never added", state, curItem, totalItems);

			device.OnSyncStateChanged -= neverAdded;
			device.OnSyncStateChanged += removed;
			device.OnSyncStateChanged += kept;
			device.OnSyncStateChanged -= removed;
			device.OnSyncStateChanged -= neverAdded;
			device.OnFileOperationStateChanged -= (optype, bytesDone, totalBytes) => { };
			FireSyncState();

			Assert.Equal(new[] { "kept MDM_SS_SEND_BEGIN 1/4" }, m_Received);
			// Only the kept handler's sink remains advised, so the count is 1.
			Assert.Equal(1, m_Component.AdvisedCount<_IMobileDeviceEvents>());
		}

		[Fact]
		public void AHandlerAddedTwiceIsCalledTwiceAndTheLastRemovalUnadvisesItsSink()
		{
			_IMobileDeviceEvents_Event device = ComEventBinding.Bind<_IMobileDeviceEvents_Event>(m_Component);
			_IMobileDeviceEvents_OnSyncStateChangedEventHandler handler = (state, curItem, totalItems) => AddSyncState("twice", state, curItem, totalItems);
			device.OnSyncStateChanged += handler;
			// Adding the same delegate twice is expected to give two calls per notice, so the
			// count is 2 after one Fire.
			device.OnSyncStateChanged += handler;
			FireSyncState();
			Assert.Equal(2, m_Received.Count);

			device.OnSyncStateChanged -= handler;
			FireSyncState();
			// After one removal a single call remains, so the count is 2 + 1 = 3.
			Assert.Equal(3, m_Received.Count);

			// The last removal unadvises its sink, then releases the connection point, which this
			// platform refuses (no COM interop).
			Record.Exception(() => device.OnSyncStateChanged -= handler);
			// A count of zero shows the sink was unadvised even though the removal may throw.
			Assert.Equal(0, m_Component.AdvisedCount<_IMobileDeviceEvents>());
		}

		[Fact]
		public void DisposeUnadvisesEverySinkStillHeldAndReturns()
		{
			_IMDMDeviceEnumEvents_Event manager = ComEventBinding.Bind<_IMDMDeviceEnumEvents_Event>(m_Component);
			_IMobileDeviceEvents_Event device = ComEventBinding.Bind<_IMobileDeviceEvents_Event>(m_Component);
			// windowsMobile gets no handlers, so its Dispose checks that disposing with nothing
			// advised still returns.
			_IWindowsMobileDeviceEvents_Event windowsMobile = ComEventBinding.Bind<_IWindowsMobileDeviceEvents_Event>(m_Component);
			manager.OnDeviceDetailsAvailable += (index, propertyId, propertyValue) => m_Received.Add("available");
			device.OnSyncStateChanged += (state, curItem, totalItems) => AddSyncState("sync", state, curItem, totalItems);
			device.OnStartingATSync += (serial, manufacturer, model) => m_Received.Add("at");

			((IDisposable)manager).Dispose();
			((IDisposable)device).Dispose();
			((IDisposable)windowsMobile).Dispose();
			// The notice is fired after disposal. No handler should run, so m_Received must stay
			// empty.
			FireSyncState();

			Assert.Equal(0, m_Component.AdvisedCount<_IMDMDeviceEnumEvents>());
			Assert.Equal(0, m_Component.AdvisedCount<_IMobileDeviceEvents>());
			Assert.Empty(m_Received);
		}
	}
}
