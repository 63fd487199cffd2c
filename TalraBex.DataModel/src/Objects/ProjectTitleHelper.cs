using System;

namespace TalraBex.DataModel.Objects
{
    /// <summary>
    /// Although the title of a project is stored in the 
    /// object of type Project, we want to subscribe to changes
    /// of this title property without involving all objects on
    /// the form subscribing to the project itself with its notifications 
    /// about many other changes that we are not interested in.
    /// Hence we introduce a helper class that will relay these changes
    /// on this value only.
    /// NOTE: this is not project specific (there will only ever
    /// be one project instance on show in PX at any one time) but
    /// should any project load logic be changed then it should be
    /// ensured that we initialize this title helper properly.
    /// </summary>
    public class ProjectTitleHelper
    {
        #region Constructors ...

        /// <summary>
        /// Default constructor. All members of this class are static.
        /// </summary>
        public ProjectTitleHelper()
        {
        }
        #endregion

        #region Methods ... 
        /// <summary>
        /// This method should be called for any new project.
        /// It subscribes to any further changes in the project.
        /// </summary>
        /// <param name="xiProject">the project to initialize from</param>
        public static void BindToProjectEvents(Project xiProject)
        {
            if (xiProject != null)
            {
                // A project bound twice gets the handler twice and raises ProjectTitleChanged
                // twice per change. Every bind needs a matching unbind, or the static event keeps
                // the project alive.
                xiProject.OnValueChanged += ProjectChanged;
            }
        }

        /// <summary>
        /// This method is called to remove any remaining side effect from a project
        /// that lingers around in memory for possibly many many more steps afterwards.
        /// </summary>
        /// <param name="xiProject">the project to remove handler from</param>
        public static void UnbindProjectEvents(Project xiProject)
        {
            if (xiProject != null)
            {
                xiProject.OnValueChanged -= ProjectChanged;
            }
        }

        /// <summary>
        /// This is called when one of the events associated with the project has
        /// been updated.
        /// </summary>
        /// <param name="xiSender">the sender of the event</param>
        /// <param name="xiArgs">additional information about the event</param>
        private static void ProjectChanged(object xiSender, DataObjectUpdatedEventArgs xiArgs)
        {
            // Changes bubbling up from child objects of the project are ignored; only the
            // project's own properties count.
            if (xiArgs.OriginatingObject is Project)
            {
                //New Update event handler registered to ensure that any changes to properties of the project
                //are reflected in the header.
                if ((xiArgs.PropertyName == "Title") || //Project title change
                    (xiArgs.PropertyName == "ProjectTitleFont") || //  font change
                    (xiArgs.PropertyName == "ProjectTitleColour") || // font colour change
                    (xiArgs.PropertyName == "Performance") || //performance change
                    (xiArgs.PropertyName == "Status")) // project status change
                {
                    OnProjectTitleChanged(new EventArgs());
                }
                
            }
        }
        
        /// <summary>
        ///  Whenever the title of the project has changed, the event 
        ///  ProjectTitleChanged is triggered in order for any subscribtionns to 
        ///  react upon.
        /// </summary>
        /// <param name="e">some event information.</param>
        private static void OnProjectTitleChanged(EventArgs e)
        {
            // The delegate is copied into a local first so that a handler removed on another
            // thread between the check and the call cannot cause a null call.
            EventHandler lListeners = ProjectTitleChanged;
            // Sender is null because the event is static and not tied to one project.
            if (lListeners != null) lListeners(null, e);
        }

        /// <summary>
        /// Event definition to which outside customers can subscribe
        /// and react upon changes in the title of the project.
        /// </summary>
        public static event EventHandler ProjectTitleChanged;

        #endregion
    }
}
