/*
 * Builds and caches inspector panels for an InspectorManager. Each key maps to a form supplied by
 * the caller, and that form's content panel is moved into a new ucInspector. The inspector takes
 * its caption from the supplied captions and its sizing from a fixed table. GetInspector creates
 * inspectors lazily and keeps them by key, so repeated requests return the same instance.
 * GetDefaultConfig loads the root XML element from the file set through DefaultInspectorFilename.
 * Dispose walks the form keys, detaching each content panel from its inspector and closing the
 * form window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Xml;

using Dorviza.InspectorManagement;
using System.Resources;

namespace layout
{
    /// <summary>
    /// Sizing for one inspector kind: MinHeight and Height are copied into the ucInspector's
    /// MinHeight and UnscaledHeight, and Resizeable into IsSizable.
    /// </summary>
    class InspectorInfo
    {
        public int MinHeight = 0;
        public int Height = 0;
        public bool Resizeable = false;

        public InspectorInfo(int min_height, int height, bool resizeable)
        {
            this.MinHeight = min_height;
            this.Height = height;
            this.Resizeable = resizeable;
        }
    }

	public class InspectorFactory :Dorviza.InspectorManagement.IInspectorFactory, IDisposable
	{
		Dictionary<string, IInspectorForm> m_inspectorForms;
		Dictionary<string, InspectorInfo> m_inspectorInfo;
		Dictionary<string, ucInspector> m_inspectors;
		StringDictionary m_inspectorCaptions;
		string m_defaultInspectorFilename;

		public InspectorFactory(Dictionary<string, IInspectorForm> inspectorForms, StringDictionary inspectorCaptions)
		{
			m_inspectorForms = inspectorForms;
			m_inspectorCaptions = inspectorCaptions;
			m_inspectors = new Dictionary<string, ucInspector>();
			m_inspectorInfo = new Dictionary<string,InspectorInfo>();
			// Every key in inspectorForms needs an entry here, because GetInspector reads this
			// table with the indexer, which throws KeyNotFoundException for a missing key.
			m_inspectorInfo.Add("colors",	new InspectorInfo(300, 300, true));
			m_inspectorInfo.Add("imagePattern",	new InspectorInfo(210, 270, true));
			m_inspectorInfo.Add("shapeStyle", new InspectorInfo(210, 210, true));
			m_inspectorInfo.Add("skpModel", new InspectorInfo(276, 276, false));
			m_inspectorInfo.Add("scaledDrawing", new InspectorInfo(170, 100, true));
			m_inspectorInfo.Add("linearDimension", new InspectorInfo(170, 300, true));
			m_inspectorInfo.Add("textStyle", new InspectorInfo(100, 184, true));
			m_inspectorInfo.Add("pages", new InspectorInfo(100, 132, true));
			m_inspectorInfo.Add("layers", new InspectorInfo(100, 132, true));
			m_inspectorInfo.Add("scrapbooks", new InspectorInfo(100, 230, true));
			m_inspectorInfo.Add("instructor", new InspectorInfo(100, 200, true));
		}

		/// <summary>
		/// A null key returns null. A key with no form still gets a blank ucInspector. Either kind
		/// is cached, so the first call decides what that key returns for the factory's lifetime.
		/// </summary>
		public virtual ucInspector GetInspector(string key, InspectorManager manager)
		{
			if (key == null)
				return null;
			 
			ucInspector ufInspector = null;
				
			// check to see if inspector has already been created
			if (m_inspectors.ContainsKey(key))
				return m_inspectors[key];
			
			if (m_inspectorForms.ContainsKey(key))
			{
				IInspectorForm ctl = GetIInspectorForm(key);
				InspectorInfo info;
				Panel formPanel = ctl.GetContentPanel();

				ufInspector = new ucInspector(manager);

                // The form object must be a Form, since its Size is read directly below.
                Form formWindow = ctl as Form;

                // Calculate change in size of inspector content control 
                Size delta = new Size(
                    formWindow.Size.Width - formPanel.Size.Width,
                    formWindow.Size.Height - formPanel.Size.Height);

                // Resize the entire form window to accommodate the contents of the content panel 
                Size newsize = new Size(
                    ufInspector.panBody.Size.Width + delta.Width,
                    ufInspector.panBody.Size.Height + delta.Height);
                // Worked example: a 400x300 form around a 380x260 content panel gives a frame
                // delta of 20x40. With panBody at 250x200, the form becomes 270x240, keeping its
                // frame around a body the size of panBody. The resize happens before the panel is
                // reparented.
                formWindow.Size = newsize;
		
				// Adding the panel to panBody takes it out of the form's controls; Dispose removes
				// it again.
				ufInspector.panBody.Controls.Add(formPanel);

				ufInspector.Caption = m_inspectorCaptions[key];

				info = m_inspectorInfo[key];
				ufInspector.IsSizable = info.Resizeable;
				ufInspector.MinHeight = info.MinHeight;
				ufInspector.UnscaledHeight = info.Height;

				ufInspector.Key = key;
			}
			
			// If the inspector doesn't exist by now then create an empty one
			if (ufInspector == null)
			{
				ufInspector = new ucInspector(manager);
			}
			
			// Add cannot meet a duplicate here because a cached key already returned early above.
			m_inspectors.Add(key, ufInspector);

			return ufInspector;
		}
		
		public virtual XmlElement GetDefaultConfig()
		{
			// If the configured path does not exist, only its file name is kept and looked up in
			// the application startup directory. Any load or parse error yields null rather than
			// an exception.
			string inspectorConfigFilename = m_defaultInspectorFilename;
			// Fall back to the application directory if the file is not found
			if( !System.IO.File.Exists(m_defaultInspectorFilename) )
			{
				string fileName = System.IO.Path.GetFileName(m_defaultInspectorFilename);
				string sep = "\\";
				inspectorConfigFilename = Application.StartupPath + sep + fileName;				
			}
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(inspectorConfigFilename);
				return doc.DocumentElement;
			}
			catch (Exception)
			{
			}
			return null;
		}
		
		public virtual string[] GetInspectorKeys()
		{
            string[] keys = new string[m_inspectorForms.Count];            
            // Copies the keys into a new array, so callers, Dispose included, iterate a snapshot
            // rather than the live key collection.
            m_inspectorForms.Keys.CopyTo(keys, 0);
            return keys;
        }

		public string DefaultInspectorFilename
		{
			get
			{
				return m_defaultInspectorFilename;
			}
			set
			{
				m_defaultInspectorFilename = value;
			}
		}

		public IInspectorForm GetIInspectorForm(string key)
		{
			try
			{
				// A key that is not present gives null rather than an exception.
				return m_inspectorForms[key];
			}
			catch (KeyNotFoundException)
			{
				return null;
			}
		}


		protected virtual void Dispose(bool disposing)
		{
			if (disposing) 
			{
				// Iterates form keys rather than cached inspectors, so forms that never got an
				// inspector are still closed. The panel is removed only where an inspector was
				// created for that key.
				foreach (string key in GetInspectorKeys())
				{
					ucInspector ufInspector = null;
					m_inspectors.TryGetValue(key, out ufInspector);
					IInspectorForm ctl = m_inspectorForms[key];
					if (ctl != null)
					{
						Panel formpanel = ctl.GetContentPanel();
						if (ufInspector != null)
							ufInspector.panBody.Controls.Remove(formpanel);
						Form window = ctl as Form;
						if (window != null)
							window.Close();
					}
				}
			}
		}


		#region IInspectorFactory Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}
}
