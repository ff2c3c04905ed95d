namespace FIBUGUI.CustomControls
{
    /// <summary>
    /// Implemented by input controls so that forms can check all fields in one pass.
    /// </summary>
    public interface IValidator
    {
        /// <summary>
        /// Returns, whether the object is valid or not. If the 
        /// object is e.g. a textbox, the result is the same as
        /// if textbox.text != "", for example.
        /// </summary>
        /// <returns>True, if the object is valid, false otherwise</returns>
        bool IsValid();
        /// <summary>
        /// Validate the object. Validation actions include 
        /// setting the GUI element to red, if validation fails
        /// in order to achieve the users attention.
        /// </summary>
        /// <returns>
        /// True, if the object is valid, false otherwise.
        /// </returns>
        bool Validate();
    }
}
