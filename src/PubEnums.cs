/*
 * Values shared by the document screens: FAction tells a screen whether it adds a new document
 * (faAdd, 0) or edits an existing one (faEdit, 1).
 */
namespace MiraLin
{
    public static class PubEnums
    {
        public enum FAction
        {
            faAdd,
            faEdit
        }
    }
}
