// Stand-in for the Office core command bars (global namespace Office: CommandBars, CommandBar,
// CommandBarControls, CommandBarControl, CommandBarPopup, CommandBarButton, MsoControlType and the
// button click delegate) that the Word and Publisher stand-ins offer to the program.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Office
{
	/// <summary>Kind of control that CommandBarControls.Add creates.</summary>
	public enum MsoControlType
	{
		msoControlButton = 1,
		msoControlPopup = 10
	}

	/// <summary>Raised when a command bar button is clicked; CancelDefault stops the built-in action.</summary>
	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

	/// <summary>
	/// The command bars of a host application. The indexer counts from 0 to Count - 1, as the
	/// program's loops do.
	/// </summary>
	public class CommandBars : IEnumerable
	{
		private ArrayList m_Bars = new ArrayList();

		/// <summary>Creates one built-in bar for each name.</summary>
		public CommandBars(params string[] names)
		{
			foreach (string name in names)
				m_Bars.Add(new CommandBar(name));
		}

		public int Count
		{
			get { return m_Bars.Count; }
		}

		public CommandBar this[int index]
		{
			get { return (CommandBar)m_Bars[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_Bars.GetEnumerator();
		}
	}

	/// <summary>A bar (menu bar or context menu) holding the controls added to it.</summary>
	public class CommandBar
	{
		private string m_Name;
		private bool m_Enabled = true;
		private CommandBarControls m_Controls = new CommandBarControls();

		public CommandBar(string name)
		{
			m_Name = name;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public CommandBarControls Controls
		{
			get { return m_Controls; }
		}

		/// <summary>Restores the built-in state: a bar has no built-in controls, so every added one goes.</summary>
		public void Reset()
		{
			m_Controls.Clear();
		}
	}

	/// <summary>The controls of a bar or popup.</summary>
	public class CommandBarControls : IEnumerable
	{
		private ArrayList m_Controls = new ArrayList();

		public int Count
		{
			get { return m_Controls.Count; }
		}

		/// <summary>
		/// Adds a popup or a button at the end, or before the control numbered Before (from 1).
		/// Id, Parameter and Temporary change nothing here: the stand-in keeps no customisation.
		/// </summary>
		public CommandBarControl Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
		{
			MsoControlType type = (Type == null || Type == Missing.Value) ? MsoControlType.msoControlButton : (MsoControlType)Convert.ToInt32(Type);
			CommandBarControl control;
			if (type == MsoControlType.msoControlPopup)
				control = new CommandBarPopup();
			else
				control = new CommandBarButton();
			if (Before == null || Before == Missing.Value)
				m_Controls.Add(control);
			else
				m_Controls.Insert(Convert.ToInt32(Before) - 1, control);
			return control;
		}

		internal void Clear()
		{
			m_Controls.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return m_Controls.GetEnumerator();
		}
	}

	/// <summary>What popups and buttons have in common.</summary>
	public class CommandBarControl
	{
		private string m_Caption = "";
		private bool m_Enabled = true;
		private bool m_Visible = true;
		private string m_Tag = "";

		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; }
		}

		public bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}

		public string Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}
	}

	/// <summary>A control that opens a submenu of its own controls.</summary>
	public class CommandBarPopup : CommandBarControl
	{
		private CommandBarControls m_Controls = new CommandBarControls();

		public CommandBarControls Controls
		{
			get { return m_Controls; }
		}
	}

	/// <summary>
	/// A button. Execute performs a click: it raises Click and calls every sink advised through the
	/// connection point (late-bound callers), each with the same CancelDefault flag.
	/// </summary>
	public class CommandBarButton : CommandBarControl, UCOMIConnectionPointContainer
	{
		private ButtonConnectionPoint m_ConnectionPoint;

		public event _CommandBarButtonEvents_ClickEventHandler Click;

		/// <summary>Clicks the button; returns nothing, as a click does.</summary>
		public void Execute()
		{
			if (!Enabled)
				return;
			bool cancelDefault = false;
			if (Click != null)
				Click(this, ref cancelDefault);
			if (m_ConnectionPoint != null)
				m_ConnectionPoint.RaiseClick(this, ref cancelDefault);
		}

		void UCOMIConnectionPointContainer.EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		/// <summary>The button has one connection point: the one for the click event interface asked for.</summary>
		void UCOMIConnectionPointContainer.FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			if (m_ConnectionPoint == null)
				m_ConnectionPoint = new ButtonConnectionPoint(this, riid);
			ppCP = (m_ConnectionPoint.Interface == riid) ? m_ConnectionPoint : null;
		}

		/// <summary>Holds the advised sinks and calls their Click method of the event interface.</summary>
		private class ButtonConnectionPoint : UCOMIConnectionPoint
		{
			private CommandBarButton m_Owner;
			private Guid m_Interface;
			private Hashtable m_Sinks = new Hashtable();
			private int m_NextCookie = 1;

			public ButtonConnectionPoint(CommandBarButton owner, Guid iid)
			{
				m_Owner = owner;
				m_Interface = iid;
			}

			public Guid Interface
			{
				get { return m_Interface; }
			}

			public void RaiseClick(CommandBarButton ctrl, ref bool cancelDefault)
			{
				foreach (object sink in new ArrayList(m_Sinks.Values))
				{
					foreach (Type iface in sink.GetType().GetInterfaces())
					{
						if (iface.GUID != m_Interface)
							continue;
						object[] args = new object[] { ctrl, cancelDefault };
						iface.GetMethod("Click").Invoke(sink, args);
						cancelDefault = (bool)args[1];
					}
				}
			}

			public void GetConnectionInterface(out Guid pIID)
			{
				pIID = m_Interface;
			}

			public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
			{
				ppCPC = m_Owner;
			}

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				pdwCookie = m_NextCookie++;
				m_Sinks[pdwCookie] = pUnkSink;
			}

			public void Unadvise(int dwCookie)
			{
				m_Sinks.Remove(dwCookie);
			}

			public void EnumConnections(out UCOMIEnumConnections ppEnum)
			{
				throw new NotImplementedException();
			}
		}
	}
}
