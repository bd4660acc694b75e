/*
 * Expects WindowCloseListener to dispose its window on WINDOW_CLOSING, already visible when
 * dispatchEvent returns.
 */
using java.awt;
using java.awt.@event;
using org.jets3t.apps.cockpitlite;
using Xunit;

public class WindowCloseListenerTest
{
	[Fact]
	public void windowClosingDisposesTheWindow()
	{
		Window window = new Window();
		window.addWindowListener(new WindowCloseListener());
		window.dispatchEvent(new WindowEvent(window, WindowEvent.WINDOW_CLOSING));
		Assert.False(window.isDisplayable());
	}
}
