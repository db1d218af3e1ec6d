/*
 * Carries an image pattern, or a reference to an image file used as one, through Windows Forms
 * drag and drop, along with the object the drag began from. The drop side asks GetDataPresent or
 * GetData with DataFormatName and gets this same object back. It then reads whichever payload the
 * constructor filled. Scale and rotation are optional, and each travels with a flag that only its
 * setter raises, so a reader can tell a value that was set from the defaults of 1 and 0.
 */
namespace layout;

using System;
using System.Windows.Forms;

using Dorviza.InspectorManagement;

using layout;
using q;
using q.gui;
using q.xml;

internal unsafe class ImagePatternDrag:  DataObject
{
    private Object drag_src_;
    private ImagePattern* pattern_;
    private ImageFileReference* pattern_ref_;
    private bool should_set_scale_;
    private float scale_;
    private bool should_set_rotation_;
    private float rotation_;
    public static string DataFormatName = "layout::ImagePatternDrag";


    /// <summary>
    /// In this form pattern_ stays null, so a reader tests GetPattern for null to learn which
    /// payload it holds.
    /// </summary>
    public ImagePatternDrag(object drag_src, ImageFileReference* pattern_ref)
    {
        drag_src_ = drag_src;
        pattern_ = null;
        pattern_ref_ = pattern_ref;
        scale_ = 1.0f;
        should_set_scale_ = false;
        rotation_ = 0.0f;
        should_set_rotation_ = false;
    }

    public ImagePatternDrag(object drag_src, ImagePattern* pattern)
    {
        drag_src_ = drag_src;
        pattern_ = pattern;
        pattern_ref_ = null;
        scale_ = 1.0f;
        should_set_scale_ = false;
        rotation_ = 0.0f;
        should_set_rotation_ = false;
    }

    public object GetDragSrc()
    {
        return drag_src_;
    }

    public ImagePattern* GetPattern()
    {
        return pattern_;
    }

    public ImageFileReference* GetPatternReference()
    {
        return pattern_ref_;
    }

    public float GetScale()
    {
        return scale_;
    }

    public bool GetShouldSetScale()
    {
        return should_set_scale_;
    }

    /// <summary>
    /// This is the only place GetShouldSetScale turns true; a drag that never calls it reports
    /// false with scale 1.
    /// </summary>
    public void SetScale(float scale)
    {
        scale_ = scale;
        should_set_scale_ = true;
    }

    public float GetRotation()
    {
        return rotation_;
    }

    public bool GetShouldSetRotation()
    {
        return should_set_rotation_;
    }

    public void SetRotation(float rotation)
    {
        rotation_ = rotation;
        should_set_rotation_ = true;
    }

    // Get data back out
    public override bool GetDataPresent(string format)
    {
        bool retval;

        retval = DataFormatName.Equals(format);

        GC.KeepAlive(this);
        return retval;
    }

    public override object GetData(string format)
    {
        Object retval;

        // The match is an exact, case-sensitive string comparison, so any other format, including
        // null, yields null.
        if (DataFormatName.Equals(format))
        {
            retval = this;
        }
        else
        {
            retval = null;
        }

        return retval;
    }
}
