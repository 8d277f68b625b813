namespace lorsarix
{
    /// <summary>
    /// Owns the main form. It is created first in application, so the form's handle exists before
    /// the event listener reads it in init.
    /// </summary>
    public class view_controller
    {
        public fm_main form_main;

        public view_controller(application app)
        {
            form_main = new fm_main(app);
        }
    }
}
