namespace layout;

/// <summary>The constructor: the payload keeps its own copy of the mouse offset.</summary>
unsafe internal partial class ShapeDragWin
{
    public ShapeDragWin(Entity* entity, point* mouseOffset)
    {
        m_entityP = entity;
        m_mouseOffsetP = (point*)NativeModule.New(8UL);
        *m_mouseOffsetP = *mouseOffset;
    }
}
