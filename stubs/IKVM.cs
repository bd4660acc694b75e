// Stand-in for IKVM's attributes and the few AWT classes that WindowCloseListener uses: no real windows.
using System;
using System.Collections.Generic;
using java.awt.@event;
using java.util;

namespace IKVM.Attributes
{
	public enum Modifiers
	{
		Static = 8
	}

	public sealed class InnerClassAttribute : Attribute
	{
		public InnerClassAttribute(string outerClass, Modifiers modifiers)
		{
		}
	}

	public sealed class ImplementsAttribute : Attribute
	{
		public ImplementsAttribute(string[] interfaces)
		{
		}
	}

	public sealed class EnclosingMethodAttribute : Attribute
	{
		public EnclosingMethodAttribute(string className, string methodName, string signature)
		{
		}
	}

	public sealed class SourceFileAttribute : Attribute
	{
		public SourceFileAttribute(string file)
		{
		}
	}

	public sealed class LineNumberTableAttribute : Attribute
	{
		public LineNumberTableAttribute(int line)
		{
		}

		public LineNumberTableAttribute(byte[] table)
		{
		}
	}
}

namespace java.lang
{
	public class Object
	{
	}
}

namespace java.util
{
	public interface EventListener
	{
	}
}

namespace java.awt.@event
{
	public interface WindowListener : EventListener
	{
		void windowOpened(WindowEvent e);
		void windowClosing(WindowEvent e);
		void windowClosed(WindowEvent e);
		void windowIconified(WindowEvent e);
		void windowDeiconified(WindowEvent e);
		void windowActivated(WindowEvent e);
		void windowDeactivated(WindowEvent e);
	}

	public class WindowEvent
	{
		public const int WINDOW_CLOSING = 201;
		public const int WINDOW_CLOSED = 202;

		private readonly java.awt.Window window;
		private readonly int id;

		public WindowEvent(java.awt.Window window, int id)
		{
			this.window = window;
			this.id = id;
		}

		public java.awt.Window getWindow()
		{
			return window;
		}

		public int getID()
		{
			return id;
		}
	}
}

namespace java.awt
{
	/// <summary>
	/// Keeps its window listeners and hands them the closing and closed events.
	/// </summary>
	public class Window
	{
		private readonly List<WindowListener> listeners = new List<WindowListener>();
		/// <summary>
		/// Starts true here, while in AWT a new window is not displayable until pack or show gives
		/// it a native peer.
		/// </summary>
		private bool displayable = true;

		public void addWindowListener(WindowListener listener)
		{
			listeners.Add(listener);
		}

		/// <summary>
		/// Only closing and closed events reach the listeners here, while AWT also delivers the
		/// other window events.
		/// </summary>
		public void dispatchEvent(WindowEvent e)
		{
			foreach (WindowListener listener in listeners)
			{
				if (e.getID() == WindowEvent.WINDOW_CLOSING)
				{
					listener.windowClosing(e);
				}
				else if (e.getID() == WindowEvent.WINDOW_CLOSED)
				{
					listener.windowClosed(e);
				}
			}
		}

		public bool isDisplayable()
		{
			return displayable;
		}

		/// <summary>
		/// Frees the window: it is no longer displayable, then its listeners get WINDOW_CLOSED.
		/// </summary>
		public void dispose()
		{
			displayable = false;
			// Delivered synchronously here, while AWT's dispose posts WINDOW_CLOSED to the event
			// queue.
			dispatchEvent(new WindowEvent(this, WindowEvent.WINDOW_CLOSED));
		}
	}
}
