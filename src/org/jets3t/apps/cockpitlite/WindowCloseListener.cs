/*
 * Handles AWT window events by disposing a window when its user asks to close it, while all other
 * window events are ignored.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.awt;
using java.awt.@event;
using java.util;
using Object = java.lang.Object;

namespace org.jets3t.apps.cockpitlite
{
	[InnerClass(null, Modifiers.Static)]
	[Implements(new string[] { "java.awt.event.WindowListener" })]
	[EnclosingMethod("org.jets3t.apps.cockpitlite.CockpitLite", "main", "([Ljava.lang.String;)V")]
	[SourceFile("CockpitLite.java")]
	internal sealed class WindowCloseListener : Object, WindowListener, EventListener
	{
        [LineNumberTable(2475), MethodImpl(MethodImplOptions.NoInlining)]
		internal WindowCloseListener()
		{
		}

		// The interface requires all seven handlers, so the ones not needed here stay empty.
		public void windowOpened(WindowEvent e)
		{
		}
        
        [LineNumberTable(new byte[] { 169, 61, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
		public void windowClosing(WindowEvent e)
		{
			// Disposing releases the window's native resources; the window-closed event that
			// follows reaches the empty windowClosed handler below.
			e.getWindow().dispose();
		}
        
		public void windowClosed(WindowEvent e)
		{
		}

		public void windowIconified(WindowEvent e)
		{
		}

		public void windowDeiconified(WindowEvent e)
		{
		}

		public void windowActivated(WindowEvent e)
		{
		}

		public void windowDeactivated(WindowEvent e)
		{
		}
	}
}
