namespace LandaNia.Editors
{
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	/// <summary>
	/// Summary description for PanelEx.
	/// </summary>
	public class PanelEx:Panel
	{
		#region
		/// <summary>
		/// Tracks one child control with its share of the panel and the size it last had, to tell a
		/// resize done by the panel from one done from outside.
		/// </summary>
		private class ControlWrapper
		{
			private Control m_Control;
			private double m_Proportion;
			private Size m_OldSize;
			public ControlWrapper(Control ctrl)
			{
				m_Control = ctrl;
			}
			public Control Control
			{
				get{return m_Control;}
			}
			public double Proportion
			{
				get{return m_Proportion;}
				set
				{
					// Only docked Left, Right, Top or Bottom children keep a proportion; a Fill or
					// undocked child keeps its old share.
					if(this.ChangeOfProportionAllowed)
					{
						m_Proportion = value;
						// The value is stored before the check, so a NaN stays stored even though
						// the exception is thrown.
						if(double.IsNaN(value))
						{
							throw new System.Exception("geen geldig getal");
						}
						// Recording the size here marks the current size as known, so
						// SizeChangedExternaly turns false until the control is resized again.
						m_OldSize = this.m_Control.Size;
					}
				}
			}
			public bool ChangeOfProportionAllowed
			{
				get
				{
					return 
						m_Control.Dock == DockStyle.Right || 
						m_Control.Dock == DockStyle.Top ||
						m_Control.Dock == DockStyle.Left ||
						m_Control.Dock == DockStyle.Bottom;
				}
			}
			public int Height
			{
				get{return m_Control.Height;}
				set
				{
					// Setting the size through the wrapper updates the remembered size first, so
					// the panel's own resize does not look external.
					this.m_OldSize.Height = value;
					m_Control.Height = value;
				}
			}
			public int Width
			{
				get{return m_Control.Width;}
				set 
				{
					this.m_OldSize.Width = value;
					m_Control.Width = value;
				}
			}
			public bool SizeChangedExternaly
			{
				get
				{
					return this.m_OldSize.Width != m_Control.Width ||
						this.m_OldSize.Height != m_Control.Height;
				}
			}
			/// <summary>
			/// Two wrappers are equal when they wrap the same control; Remove relies on this to
			/// find the entry with a fresh wrapper.
			/// </summary>
			public override bool Equals(object obj)
			{
				return obj.GetType().Equals(this.GetType()) && 
					this.m_Control.Equals(((ControlWrapper)obj).Control);
			}
		}
		#endregion 
		private bool m_FlowLayoutHorizontal = false;
		private bool m_FLowLayoutVertical = false;
		private ArrayList m_AlistCtrls = null;
		private bool m_IsCreated= false;
		/// <summary>
		/// Set and cleared by resize and layout but not read by the code shown.
		/// </summary>
		private bool m_Resized = true;
		private static Size NOSIZE = new System.Drawing.Size(0,0);
		/// <summary>
		/// Container voor alle controls
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Creates new object of type PanelEx
		/// </summary>
		public PanelEx()
		{
			this.InitializeComponent();
			this.ResizeRedraw = true;
			this.m_AlistCtrls = new ArrayList();
			m_Resized = false;
		}
		/// <summary>
		/// Gets or sets wether the childcontrols should be placed in panel
		/// horizontal next to each other with proportional size
		/// </summary>
		public bool FlowLayoutHorizontal
		{
			get{return m_FlowLayoutHorizontal;}
			set
			{
				m_FlowLayoutHorizontal = value;
				if(value)
				{
					if(this.m_FLowLayoutVertical)
						m_FLowLayoutVertical = false;
					// RefreshProportion runs once per child inside the loop; all children are
					// redocked only after the loop, so earlier passes see mixed docking.
					foreach(ControlWrapper cw in this.m_AlistCtrls)
					{
						cw.Control.Dock = DockStyle.Left;
						RefreshProportion();
					}
				}
			}
		}
		public bool FlowLayoutVertical
		{
			get{return m_FLowLayoutVertical;}
			set
			{
				m_FLowLayoutVertical = value;
				if(value)
				{
					if(this.m_FlowLayoutHorizontal)
						m_FlowLayoutHorizontal = false;
					foreach(ControlWrapper cw in this.m_AlistCtrls)
					{
						cw.Control.Dock = DockStyle.Top;
						RefreshProportion();
					}
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Create the control and notify that the Control is created succesfully
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			this.m_IsCreated = true;
			this.RefreshProportion();
		}
		/// <summary>
		/// /Gets the usable control wrappers 
		/// </summary>
		/// <returns>An ArrayList with Control Wrappers</returns>
		private ArrayList GetUsuableControlWrappers()
		{
			return this.m_AlistCtrls;
		}
		/// <summary>
		/// Refreshes the proportion of the Control.Size.Width/Controll.Size.Height
		/// of all the child controls; This method must be called. 
		/// 	-After a control was added
		/// 	-After th backgroundcolors is changed
		/// 	-Before a control was deleted
		/// </summary>
		public void RefreshProportion()
		{
			ArrayList alistCtrls = this.GetUsuableControlWrappers();
			if(this.m_FlowLayoutHorizontal)
			{
				int maxWidth = 0;
				foreach(ControlWrapper cw in alistCtrls)
					maxWidth += cw.Width;	
				// With no children or all of width zero the old proportions are kept, which avoids
				// dividing by zero.
				if(maxWidth>0)
				{				
					foreach(ControlWrapper cw in alistCtrls)
						cw.Proportion = ((double)cw.Control.Width)/((double)maxWidth);
				}
			}
			else if(this.m_FLowLayoutVertical)
			{
				int maxHeight = 0;
				foreach(ControlWrapper cw in alistCtrls)
					maxHeight += cw.Height;
				if(maxHeight>0)
				{
					foreach(ControlWrapper cw in alistCtrls)
						cw.Proportion = ((double)cw.Control.Height)/((double)maxHeight);
				}
			}
		}

		/// <summary>
		/// Adjust the size of the childcontrols
		/// </summary>
		public void AdjustSizeOfChildControls()
		{
			// 1. Get the constrols who can have different sizes 
			ArrayList alistCtrls = this.GetUsuableControlWrappers();
			// A zero-sized panel, e.g. minimised, would shrink every child to zero and lose the
			// proportions, so it is skipped.
			if(this.Width!=0 && this.Height !=0)
			{
				// adjust Proportion if size controls is changed exterinaly
				for(int i = 0;i<alistCtrls.Count;i++)
				{
					if(((ControlWrapper)alistCtrls[i]).SizeChangedExternaly)
					{
						this.RefreshProportion();
						// One refresh recomputes all proportions, so the scan stops at the first
						// externally changed child.
						i = alistCtrls.Count; // break the for loop
					}
				}
				// if we are flowing pass
				if(this.m_FlowLayoutHorizontal || this.m_FLowLayoutVertical)
				{
					// 2. Update the constrols proportionalyy
					if(alistCtrls.Count>0)
					{
						if(this.m_FlowLayoutHorizontal)
						{
							this.SuspendLayout();
							foreach(ControlWrapper cw in alistCtrls)
								cw.Width = (int)(this.Width*cw.Proportion);		
							this.ResumeLayout();
						}
						if(this.m_FLowLayoutVertical)
						{
							this.SuspendLayout();
							foreach(ControlWrapper cw in alistCtrls)
								cw.Height = (int)(this.Height * cw.Proportion);
							this.ResumeLayout();
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds a new control to the collection of usable controls
		/// and calculates its proportion
		/// </summary>
		/// <param name="e">A controlArgs object with the control which was added</param>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// Every added control is tracked, even while no flow layout is on, so switching it on
			// later includes it.
			ControlWrapper cw = new ControlWrapper(e.Control);
			this.m_AlistCtrls.Add(cw);
			if(this.m_FlowLayoutHorizontal)
			{
				e.Control.Dock = DockStyle.Left;
				this.RefreshProportion();
			}
			else if(this.m_FLowLayoutVertical)
			{
				e.Control.Dock = DockStyle.Top;
				this.RefreshProportion();
			}
		}
		/// <summary>
		/// Removes a control from the collection of usable controls
		/// and recalculates the proportion
		/// </summary>
		/// <param name="e"></param>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved (e);
			// Relies on ControlWrapper.Equals matching by control; the proportions of the
			// remaining children are then recomputed.
			this.m_AlistCtrls.Remove(new ControlWrapper(e.Control));
			this.RefreshProportion();
		}

		/// <summary>
		/// Adjust the child controls whenever a new control is
		/// added, removed, resized or repositioned
		/// </summary>
		/// <param name="levent">A layout event object</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// wanneer iemand een subcontrol resized
			if(levent.AffectedControl != this)
				this.m_Resized = false;
		}
		/// <summary>
		/// Adjust the child contols whenever we resize the panel
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(System.EventArgs e)
		{
			if(this.m_FlowLayoutHorizontal|| m_FLowLayoutVertical)
			{
				base.OnResize (e);
				// Before the handle is created, sizes are not final, so adjusting waits until
				// OnCreateControl.
				if(this.m_IsCreated)
					this.AdjustSizeOfChildControls();
			}
			else 
			{
				base.OnResize (e);
				m_Resized = true;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
