#pragma warning disable 1591
namespace WMPLib
{
	/// <summary>
	/// ClassInterfaceType.None exposes the object to COM only through the interfaces it implements,
	/// and FHidden marks the type as hidden in the type library.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.ComVisible(true)]
	public sealed class IWMPRegionalButtonEvents_SinkHelper : IWMPRegionalButtonEvents
	{
		public IWMPRegionalButtonEvents_onblurEventHandler m_onblurDelegate;
		public IWMPRegionalButtonEvents_onfocusEventHandler m_onfocusDelegate;
		public IWMPRegionalButtonEvents_onclickEventHandler m_onclickDelegate;
		public IWMPRegionalButtonEvents_ondblclickEventHandler m_ondblclickDelegate;
		public IWMPRegionalButtonEvents_onmousedownEventHandler m_onmousedownDelegate;
		public IWMPRegionalButtonEvents_onmouseupEventHandler m_onmouseupDelegate;
		public IWMPRegionalButtonEvents_onmousemoveEventHandler m_onmousemoveDelegate;
		public IWMPRegionalButtonEvents_onmouseoverEventHandler m_onmouseoverDelegate;
		public IWMPRegionalButtonEvents_onmouseoutEventHandler m_onmouseoutDelegate;
		public IWMPRegionalButtonEvents_onkeypressEventHandler m_onkeypressDelegate;
		public IWMPRegionalButtonEvents_onkeydownEventHandler m_onkeydownDelegate;
		public IWMPRegionalButtonEvents_onkeyupEventHandler m_onkeyupDelegate;

		/// <summary>
		/// Starts at zero; nothing in this class reads or changes it afterwards.
		/// </summary>
		public int m_dwCookie;
		public void onblur()
		{
			// Casting to object makes this a plain reference test against null, independent of any
			// delegate equality operators.
			if (null != (object)m_onblurDelegate)
			{
				m_onblurDelegate();
				return;
			}
		}

		public void onfocus()
		{
			if (null != (object)m_onfocusDelegate)
			{
				m_onfocusDelegate();
				return;
			}
		}

		public void onclick()
		{
			if (null != (object)m_onclickDelegate)
			{
				m_onclickDelegate();
				return;
			}
		}

		public void ondblclick()
		{
			if (null != (object)m_ondblclickDelegate)
			{
				m_ondblclickDelegate();
				return;
			}
		}

		public void onmousedown()
		{
			if (null != (object)m_onmousedownDelegate)
			{
				m_onmousedownDelegate();
				return;
			}
		}

		public void onmouseup()
		{
			if (null != (object)m_onmouseupDelegate)
			{
				m_onmouseupDelegate();
				return;
			}
		}

		public void onmousemove()
		{
			if (null != (object)m_onmousemoveDelegate)
			{
				m_onmousemoveDelegate();
				return;
			}
		}

		public void onmouseover()
		{
			if (null != (object)m_onmouseoverDelegate)
			{
				m_onmouseoverDelegate();
				return;
			}
		}

		public void onmouseout()
		{
			if (null != (object)m_onmouseoutDelegate)
			{
				m_onmouseoutDelegate();
				return;
			}
		}

		public void onkeypress()
		{
			if (null != (object)m_onkeypressDelegate)
			{
				m_onkeypressDelegate();
				return;
			}
		}

		public void onkeydown()
		{
			if (null != (object)m_onkeydownDelegate)
			{
				m_onkeydownDelegate();
				return;
			}
		}

		public void onkeyup()
		{
			if (null != (object)m_onkeyupDelegate)
			{
				m_onkeyupDelegate();
				return;
			}
		}

		/// <summary>
		/// Fields already default to 0 and null; the explicit assignments leave every event
		/// unhandled until a delegate is set.
		/// </summary>
		internal IWMPRegionalButtonEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_onblurDelegate = null;
			m_onfocusDelegate = null;
			m_onclickDelegate = null;
			m_ondblclickDelegate = null;
			m_onmousedownDelegate = null;
			m_onmouseupDelegate = null;
			m_onmousemoveDelegate = null;
			m_onmouseoverDelegate = null;
			m_onmouseoutDelegate = null;
			m_onkeypressDelegate = null;
			m_onkeydownDelegate = null;
			m_onkeyupDelegate = null;
		}
	}
}
#pragma warning restore 1591
