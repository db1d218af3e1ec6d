using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using layout;
using q;
using q.gui;
using Dorviza.BasicControls;
using BugSplatRc;
using BugSplatRc.BugSplatDotNet;
using zsys;

/// <summary>
/// Pairs a display name with a scale factor for list controls. A list shows the name that ToString
/// returns, while getScale supplies the number.
/// </summary>
public class ScaleListItem
{
	private String    m_ScaleName;
	private float    m_Scale;


	public ScaleListItem(String name,float scale)
	{
		m_ScaleName = name;
		m_Scale     = scale;
	}


	public float getScale()
	{
		return m_Scale;
	}


	public override String ToString()
	{
		return m_ScaleName;
	}


}
