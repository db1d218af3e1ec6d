internal partial class Module1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);

    internal static unsafe layout.FileMonitor* GetFileMonitor()
    {
        // The instance is built only on the first call; later calls return the stored pointer.
        if (mtr == null)
        {
            layout.FileMonitor* memory = (layout.FileMonitor*)@new(24ul);
            bool constructed = false;
            layout.FileMonitor* instance;
            try
            {
                // If @new returns null, ahuy is skipped and mtr stays null, so the next call tries
                // again.
                instance = memory != null ? ahuy(memory) : null;
                constructed = true;
            }
            finally
            {
                // The flag is still false only if ahuy threw, so the block is freed, the exception
                // continues and mtr is left unchanged.
                if (!constructed)
                {
                    delete((void*)memory, 24ul);
                }
            }

            mtr = instance;
        }

        return mtr;
    }
}
