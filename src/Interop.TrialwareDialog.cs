/*
 * Declares COM interop types for a trial dialog component: interfaces for calling About and Show,
 * enums for period style and status, and an event path that delivers the component's BuyProduct
 * callback to .NET handlers. Adding a BuyProduct handler goes through the event provider. The
 * provider finds the component's connection point, advises one sink helper per handler, and each
 * helper forwards the callback to its delegate. Removing a handler unadvises that helper's cookie.
 * Removing the last handler releases the connection point, so the next subscription initializes it
 * again.
 */
namespace TrialwareDialog {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// Because of the CoClass attribute, `new TrialDialog()` in C# creates a TrialDialogClass
	/// instance.
	/// </summary>
	[ComImport()]
	[Guid("8497de90-6c02-40ff-9c59-3f130bb2a752")]
	[CoClass(typeof(TrialDialogClass))]
	public interface TrialDialog : _TrialDialog {
	}
	
	[Guid("562d7e54-2445-4d4a-bb50-28813e03757b")]
	public enum TrialPeriodStyle {
		tpslNumberOfDays = 0,
		
		tpslNumberOfRuns = 1,
	}
	
	[Guid("530c6c78-0c3f-4f13-880f-9ee1630bbf3f")]
	public enum TrialPeriodStatus {
		tpstOk = 0,
		
		tpstExpired = 1,
		
		tpstInvalid = 2,
	}
	
	/// <summary>
	/// This is the outgoing interface that the component calls. rblnCancel is passed by reference,
	/// so a value a handler assigns is visible to the component after the call.
	/// </summary>
	[ComImport()]
	[Guid("33156a41-8aec-49f9-8798-f49a8cf87bbc")]
	[TypeLibType(((short)(4240)))]
	[InterfaceType(((short)(2)))]
	public interface __TrialDialog {
		
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void BuyProduct([In] [Out] ref bool rblnCancel);
	}
	
	[ComImport()]
	[Guid("8497de90-6c02-40ff-9c59-3f130bb2a752")]
	[TypeLibType(((short)(4304)))]
	public interface _TrialDialog {
		
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void About();
		
		[DispId(1610809373)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Show();
	}
	
	[ComImport()]
	[Guid("178a6554-03c9-4202-b8ee-f99e9e69cd93")]
	[ClassInterface(((short)(0)))]
	[TypeLibType(((short)(32)))]
	[ComSourceInterfaces("TrialwareDialog.__TrialDialog\0\0")]
	public class TrialDialogClass : _TrialDialog, TrialDialog, __TrialDialog_Event {
		
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void About();
		
		[DispId(1610809373)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Show();
		
		public virtual extern event __TrialDialog_BuyProductEventHandler BuyProduct;
	}
	
	[ComEventInterface(typeof(__TrialDialog), typeof(__TrialDialog_EventProvider))]
	[TypeLibType(((short)(16)))]
	[ComVisible(false)]
	public interface __TrialDialog_Event {
		
		event __TrialDialog_BuyProductEventHandler BuyProduct;
	}
	
	[ComVisible(false)]
	public delegate void __TrialDialog_BuyProductEventHandler([In] [Out] ref bool rblnCancel);
	
	[TypeLibType(((short)(16)))]
	[ClassInterface(((short)(0)))]
	public sealed class __TrialDialog_SinkHelper : __TrialDialog {
		
		/// <summary>
		/// Holds the cookie that Advise returned, which Unadvise needs to detach this helper.
		/// </summary>
		public int m_dwCookie;
		
		public __TrialDialog_BuyProductEventHandler m_BuyProductDelegate;
		
		/// <summary>
		/// Advise runs before the delegate is assigned, so a callback arriving in that gap finds
		/// null and is ignored.
		/// </summary>
		public void BuyProduct(ref bool rblnCancel) {
			if ((this.m_BuyProductDelegate != null)) {
				this.m_BuyProductDelegate(ref rblnCancel);
			}
		}
		
		internal __TrialDialog_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_BuyProductDelegate = null;
		}
	}
	
	internal sealed partial class __TrialDialog_EventProvider : __TrialDialog_Event, System.IDisposable {
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Runs lazily under the provider's lock, both on the first subscription and after a full
		/// teardown. It looks up the connection point for the outgoing interface by its IID and
		/// starts a new helper list.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpCP = null;
			System.Guid tmpGuid = new System.Guid(new byte[] { 65, 106, 21, 51, 236, 138, 249, 73, 135, 152, 244, 154, 140, 248, 123, 188 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmpCP);
			this.m_ConnectionPoint = tmpCP;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		public void add_BuyProduct(__TrialDialog_BuyProductEventHandler h) {
			// Locking on the provider serializes this method with remove_BuyProduct, so the
			// connection point and the list are not changed concurrently.
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				__TrialDialog_SinkHelper tmpSinkHelper = new __TrialDialog_SinkHelper();
				int tmpCookie = 0;
				this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_BuyProductDelegate = h;
				this.m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Only the first helper whose delegate equals h is removed. If h was added twice, one call
		/// leaves one helper still advised.
		/// </summary>
		public void remove_BuyProduct(__TrialDialog_BuyProductEventHandler h) {
			System.Threading.Monitor.Enter(this);
			try {
				// The list is null when no handler was ever added or after the last one was
				// removed; in both cases the call does nothing.
				if ((this.m_aEventSinkHelpers != null)) {
					int tmpCount = this.m_aEventSinkHelpers.Count;
					int tmpIndex = 0;
					if ((0 < tmpCount)) {
						for (; (tmpIndex < tmpCount); tmpIndex = (tmpIndex + 1)) {
							__TrialDialog_SinkHelper tmpSinkHelper = ((__TrialDialog_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
							if (((tmpSinkHelper.m_BuyProductDelegate != null) 
										&& tmpSinkHelper.m_BuyProductDelegate.Equals(h))) {
								this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
								this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
								// tmpCount was read before RemoveAt, so 1 means the list is now
								// empty. For example, with a single handler the count was 1, and
								// removing it tears everything down.
								if ((tmpCount == 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		public __TrialDialog_EventProvider(object pContainer) {
			// An object that does not implement IConnectionPointContainer throws an
			// InvalidCastException here.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
			return;
		}
		
		public void Dispose() {
			this.Finalize();
			System.GC.SuppressFinalize(this);
			return;
		}
	}
}
