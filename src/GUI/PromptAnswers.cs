namespace TitanTale.GUI
{
    public partial class Prompt
    {
        /// <summary>
        /// The answers of a prompt with no owner; a plain prompt has no one to tell, and subclasses
        /// such as the tutorial prompt keep the answer themselves.
        /// </summary>
        protected virtual void PromptConfirm()
        {
        }

        protected virtual void PromptOut()
        {
        }
    }
}
