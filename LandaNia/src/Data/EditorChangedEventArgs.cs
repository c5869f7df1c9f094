/*
 * Event data that carries the one IEditor whose change is being reported, fixed at construction.
 */
using System;
using LandaNia.Logic;

namespace LandaNia.Data
{
	public class EditorChangedEventArgs: EventArgs
	{
		private IEditor m_Editor = null;

		public EditorChangedEventArgs(IEditor editor)
		{
			m_Editor = editor;
		}

		public IEditor ChangedEditor
		{
			get{
					return m_Editor;
				}
		}
	}
}
