using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorleVel
{
    /// <summary>
    /// Platform view factory. The public methods delegate to protected Internal* hooks that each
    /// platform overrides; the base versions return null or do nothing.
    /// </summary>
    public abstract class ViewGeneratorBase
    {
        ControllerBase ctrl;
        protected ControllerBase Ctrl => ctrl;

        #region Create Activity

        /// <summary>
        /// Must be called before subclasses use Ctrl, since nothing else sets it.
        /// </summary>
        public void SetController(ControllerBase contr)
        {
            ctrl = contr;
        }

        /// <summary>
        /// testest ob ein externer Launch möglich ist. Falls ja wird die Uri zurückgeliefert
        /// </summary>
        /// <param name="currentcontext">Context</param>
        /// <param name="viewType">View</param>
        /// <param name="uri">der Uri. Falls null, dann wird der im ViewGenerator enthaltene Uri benutzt</param>
        /// <returns></returns>
        public Nullable<int> CheckIntent(object currentcontext, int viewType, object uri)
        {
            // A null result means no external launch is possible, which is also what the base
            // class returns.
            return InternalCheckIntent(currentcontext, viewType, uri);
        }


        /// <summary>
        /// Erzeugt eine Activity-Instanz per Reflection   
        /// </summary>
        /// <param name="contr"></param>
        /// <param name="viewType"></param>
        /// <returns></returns>
        public IViewBase CreateView(ControllerBase contr, int viewType)
        {
            return InternalCreateView(contr, viewType);
        }


        #endregion


        #region AppCtrl Methoden

        /// <param name="currentContext">im Android Context, im Service Native App</param>
        /// <param name="viewType">View-Typ</param>
        /// <param name="intentParams">Parameter für Intent</param>
        /// <param name="uri">Wenn ==null, dann wird die im ViewGenerator enthaltene Uri benutzt</param>
        /// <returns></returns>
        public IViewBase CreateIntent(object currentContext, int viewType, Dictionary<string, object> intentParams, object uri = null)
        {
            // The hook returns object, so an override that returns something other than an
            // IViewBase makes this cast throw.
            return (IViewBase)InternalCreateIntent(currentContext, viewType, intentParams, uri);
        }

        public virtual string GetDeviceId()
        {
            return null;
        }

        /// <summary>
        /// Startet ein externes Programm (ExternalProcId); die Basis tut nichts.
        /// </summary>
        public virtual void StartExternal(int procId, object param)
        {
        }

        /// <summary>
        /// Stösst ein DoEvent an: bei Android ClosePrevViews
        /// </summary>
        public virtual void DoEvents()
        {
        }

        /// <param name="message">Text</param>
        /// <param name="caption">falls == null, dann Defaul = Applikationsname</param>
        /// <param name="messageTyp">MessageTyp</param>
        /// <returns></returns>
        public virtual bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
        {
            // The base shows nothing and reports success, so callers go on as if confirmed.
            return true;
        }


        #endregion

        /// <summary>
        /// Starten einer Task
        /// </summary>
        /// <param name="actionId"></param>
        /// <param name="actionParam"></param>
        /// <returns></returns>
        public virtual Task StartAsyncTask(int actionId, object actionParam)
        {
            // The base completes at once, so awaiting callers go on immediately.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Erzeugt eine Androidactivity-Instanz per Reflection  
        /// </summary>
        /// <param name="contr"></param>
        /// <param name="viewType"></param>
        /// <returns></returns>
        protected abstract IViewBase InternalCreateView(ControllerBase contr, int viewType);


        /// <param name="currentContext">im Android Context, im Service Native App</param>
        /// <param name="viewType">View-Typ</param>
        /// <param name="intentParams">Parameter für Intent</param>
        /// <param name="uri">Wenn ==null, dann wird die im ViewGenerator enthaltene Uri benutzt</param>
        /// <returns></returns>
        protected virtual object InternalCreateIntent(object currentContext, int viewType, Dictionary<string, object> intentParams,  object uri = null)
        {
            return null;
        }

        /// <summary>
        /// Stösst die Ausführung an
        /// </summary>
        /// <param name="dm"></param>
        public abstract void RunApplication(object dm);

        /// <param name="currentcontext">Context</param>
        /// <param name="viewType">View</param>
        /// <param name="uri">der Uri. Falls null, dann wird der im ViewGenerator enthaltene Uri benutzt</param>
        /// <returns></returns>
        protected virtual Nullable<int> InternalCheckIntent(object currentcontext, int viewType, Object uri)
        {
            return null;
        }
    }
}
