using System;

namespace GLib.UI
{
	/// <summary>
	/// An entry of a GListView, shown by its control.
	/// </summary>
	public class GListViewItem
	{
		#region attributes
		protected bool		m_selected;
		protected GListView	m_parent;
		private GControl	m_control;
		private object		m_object;
		#endregion

		#region methods
		public GListViewItem()
		{
		}

		/// <summary>
		/// Called by the list the item is added to: adds the item's control to it.
		/// </summary>
		public virtual void AddToListView(GListView listView)
		{
			m_parent = listView;
			listView.Add(m_control);
		}

		protected virtual void OnSelectedChanged(EventArgs e)
		{
		}
		#endregion

		#region properties
		public GControl Control
		{
			get { return m_control; }
			set { m_control = value; }
		}

		public object Object
		{
			get { return m_object; }
			set { m_object = value; }
		}

		/// <summary>
		/// Gets the position of the item in its list.
		/// </summary>
		public int Index
		{
			get { return (m_parent == null) ? -1 : m_parent.IndexOf(this); }
		}

		/// <summary>
		/// Gets or sets whether the item is the selected one of its list.
		/// </summary>
		public bool Selected
		{
			get { return m_selected; }
			set
			{
				if (m_selected == value)
					return;
				m_selected = value;
				OnSelectedChanged(EventArgs.Empty);
				if (m_parent != null)
				{
					if (value)
						m_parent.SelectedIndex = Index;
					else if (m_parent.SelectedIndex == Index)
						m_parent.SelectedIndex = -1;
				}
			}
		}
		#endregion
	}
}
