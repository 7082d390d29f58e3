namespace TrialwareDialog.Tests {
	using System.Runtime.InteropServices;
	using Xunit;
	
	
	public class BuyProductTests {
		
		private TrialDialogStandIn m_Dialog = new TrialDialogStandIn();
		
		// Makes the provider as the COM runtime does, from __TrialDialog_Event's attribute.
		private __TrialDialog_Event MakeProvider() {
			ComEventInterfaceAttribute tmpAttribute = ((ComEventInterfaceAttribute)(System.Attribute.GetCustomAttribute(typeof(__TrialDialog_Event), typeof(ComEventInterfaceAttribute))));
			return ((__TrialDialog_Event)(System.Activator.CreateInstance(tmpAttribute.EventProvider, this.m_Dialog)));
		}
		
		[Fact()]
		public void EveryHandlerRunsAndSharesTheCancelFlag() {
			__TrialDialog_Event tmpEvents = this.MakeProvider();
			bool tmpSeen = false;
			tmpEvents.BuyProduct += delegate(ref bool rblnCancel) { rblnCancel = true; };
			// The assertion holds only if the handlers run in subscription order and both see the
			// one ref flag the first handler set.
			tmpEvents.BuyProduct += delegate(ref bool rblnCancel) { tmpSeen = rblnCancel; };
			this.m_Dialog.Show();
			Assert.True(tmpSeen);
		}
		
		[Fact()]
		public void RemovedHandlerIsNoLongerCalled() {
			__TrialDialog_Event tmpEvents = this.MakeProvider();
			int tmpCalls = 0;
			__TrialDialog_BuyProductEventHandler tmpRemoved = delegate(ref bool rblnCancel) { tmpCalls = (tmpCalls + 100); };
			// Removing tmpRemoved before it is added, and later removing a new anonymous delegate
			// that matches no handler, must change nothing. Only the +1 handler remains, so a
			// count of 1 shows tmpRemoved (worth 100) never ran.
			tmpEvents.BuyProduct -= tmpRemoved;
			tmpEvents.BuyProduct += delegate(ref bool rblnCancel) { tmpCalls = (tmpCalls + 1); };
			tmpEvents.BuyProduct += tmpRemoved;
			tmpEvents.BuyProduct -= delegate(ref bool rblnCancel) { };
			tmpEvents.BuyProduct -= tmpRemoved;
			this.m_Dialog.Show();
			Assert.Equal(1, tmpCalls);
		}
		
		[Fact()]
		public void DisposeUnadvisesEverySink() {
			__TrialDialog_Event tmpEvents = this.MakeProvider();
			bool tmpCalled = false;
			tmpEvents.BuyProduct += delegate(ref bool rblnCancel) { tmpCalled = true; };
			((System.IDisposable)(tmpEvents)).Dispose();
			this.m_Dialog.Show();
			Assert.False(tmpCalled);
		}
	}
}
