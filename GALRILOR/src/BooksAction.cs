/*
 * Lists two book actions: Save as 0 and Delete as 1.
 */
namespace SoltaRia.GALRILOR {
    
    
    public enum BooksAction {
        
        Save = 0,
        
        Delete = 1,
    }
}
