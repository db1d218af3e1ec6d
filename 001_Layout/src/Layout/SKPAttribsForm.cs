/*
 * Inspector window that hosts one resource-laid-out panel and resyncs it when the host reports a
 * selection or model change. A model change first drops the cached model pointer, then resyncs the
 * same way a notification does. The page view controller is fetched through the main form.
 * Disposal runs DisposeUnmanaged on both the explicit and the finalizer path before the base form
 * disposes.
 */
using System;
using layout;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;

namespace layout {
public partial class SKPAttribsForm : System.Windows.Forms.Form, IInspectorForm
{
	private System.Windows.Forms.Panel LayoutPanel;
public const int kSkpSettingsTabVector = 4;


	private SKPLayoutSettings m_pSKPLayoutSettings;
	unsafe private SkpModelRef* m_LastSUModel;


	MainForm m_mainForm;

	#region IInspectorForm Methods

	public void OnNotification(object obj)
	{
		SyncForSelection(true);
	}

	public unsafe void OnModelChange(object obj)
	{
		m_LastSUModel = null;
		SyncForSelection(true);
	}
	public virtual System.Windows.Forms.Panel GetContentPanel()
	{
			return LayoutPanel;
	}

	public virtual void OnVisibilityChanged(bool visible,
										   bool minimized)
	{
	}
	
	/// <summary>
	/// Return a pointer to the page view controller this is connected to
	/// </summary>
	unsafe public PageViewController* GetPageViewController()
	{
		try {
			 return m_mainForm.GetPageViewController();
		} finally {
			// Keeps this form reachable until the pointer call returns, so a finalizer cannot run
			// Dispose(false) partway through it.
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Return a pointer to the main form 
	/// </summary>
	public MainForm GetMainForm() {
			return m_mainForm;
	}
	#endregion

	#region Misc Methods
	public void ReleaseResources()
	{
		//
		// Release unmanaged resources
		//
		if (m_pSKPLayoutSettings != null)
		{
			m_pSKPLayoutSettings.ReleaseResources();
		}
		System.GC.KeepAlive(this);
	}
	#endregion

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches run DisposeUnmanaged, and the finally blocks ensure base.Dispose still
		// runs if that cleanup throws.
		if (disposing)
		{
			try
			{
				DisposeManaged();
			}
			finally
			{
				base.Dispose(true);
			}

		}
		else
		{
			try
			{
				DisposeUnmanaged();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	private void DisposeManaged()
	{
		DisposeUnmanaged();
	}

	private void DisposeUnmanaged()
	{
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SKPAttribsForm));
			this.LayoutPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// LayoutPanel
			// 
			this.LayoutPanel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.LayoutPanel, "LayoutPanel");
			this.LayoutPanel.Name = "LayoutPanel";
			// 
			// SKPAttribsForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.LayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "SKPAttribsForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

	}
	#endregion
}
}
