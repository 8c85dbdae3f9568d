/*
 * Values a CopyFileCallback returns to steer a copy, numbered 0 through 3.
 */
namespace SoltaRia.GALRILOR {
    
    
    /// <summary>
    /// COPYFILE2_MESSAGE_ACTION
    /// </summary>
    public enum CopyFileCallbackAction {
        
        Continue = 0,
        
        Cancel = 1,
        
        Stop = 2,
        
        Quiet = 3,
    }
}
