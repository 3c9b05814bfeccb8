/*
 * Describes one method to run by reflection, as a file name, a type name and a method name, and
 * runs it on a background thread. The three names and IsValid raise PropertyChanged whenever they
 * are assigned, so a bound editor can fill them in. Run hands the work to _Run through the
 * delegate's BeginInvoke and returns at once. _Run builds the type, creates an instance, calls the
 * method and reports every outcome through ExceptionHappen, whether it failed or finished.
 */
using System;

using System.Reflection;

namespace MelreVex.Wireless.Client.Dev
{
    public class RunAction : System.ComponentModel.INotifyPropertyChanged
    {
        private string _fileName;
        private string _componentName;
        private string _methodName;
        /// <summary>
        /// Parameterless delegate type, used only so that BeginInvoke can queue _Run on a
        /// thread-pool thread.
        /// </summary>
        delegate void RunHanler();

        private const string pnFileName = "FileName";
        private const string pnComponentName = "ComponentName";
        private const string pnMethodName = "MethodName";
        private const string pnIsValid = "IsValid";

        public RunAction()
        {
            _fileName = string.Empty;
            _componentName = string.Empty;
            _methodName = string.Empty;
            _isValid = false;
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
        [System.ComponentModel.Bindable(true)]
        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                OnPropertyChanged(pnFileName);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
        [System.ComponentModel.Bindable(true)]
        public string ComponentName
        {
            get { return _componentName; }
            set
            {
                _componentName = value;
                OnPropertyChanged(pnComponentName);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
        [System.ComponentModel.Bindable(true)]
        public string MethodName
        {
            get { return _methodName; }
            set
            {
                _methodName = value;
                OnPropertyChanged(pnMethodName);
            }
        }

        private bool _isValid;
        [System.ComponentModel.Bindable(true)]
        public bool IsValid
        {
            get { return _isValid; }

            // Only code in the same assembly can change the flag; within this class it is only
            // cleared, in the constructor.
            internal set { _isValid = value; OnPropertyChanged(pnIsValid); }
        }


        public void Run()
        {
            RunHanler handler = new RunHanler(this._Run);
            // The call returns as soon as the work is queued, so ExceptionHappen is raised on the
            // pool thread and not on the caller's thread; a UI handler must marshal back itself.
            handler.BeginInvoke(null, null);
        }

        private void _Run()
        {
            try
            {
                // The string is "Type,Assembly"; for example ComponentName "Ns.Foo" and FileName
                // "FooLib" give "Ns.Foo,FooLib". Both flags are true, so a bad name throws instead
                // of returning null, and the type name matches in any case. The constructor
                // defaults give ",", which fails and is reported.
                Type componentType = Type.GetType(
                                                    string.Format("{0},{1}", this.ComponentName, this.FileName),
                                                    true,
                                                    true
                                                    );

                // Needs a public parameterless constructor on the type; otherwise this throws and
                // the catch reports it.
                object component = Activator.CreateInstance(componentType);
                // GetMethod returns null for an unknown name, so the Invoke below then throws
                // NullReferenceException; an overloaded name makes GetMethod throw
                // AmbiguousMatchException.
                MethodInfo method = componentType.GetMethod(this.MethodName);
                // A null argument list means the target must take no parameters. An exception
                // thrown inside the target arrives wrapped in TargetInvocationException.
                method.Invoke(component, null);

                // Success is reported through the same event as failure, as an exception whose
                // message is "Complete"; it is never thrown, so it has no stack trace.
                this.OnExceptionHappen(new ApplicationException("Complete"));
            }
            catch (Exception ex)
            {
                this.OnExceptionHappen(ex);
            }
        }


        #region INotifyPropertyChanged members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        void OnPropertyChanged(params string[] propertyNames)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null test and the call cannot make the call fail.
            System.ComponentModel.PropertyChangedEventHandler tempEventHandler = this.PropertyChanged;
            if (tempEventHandler != null)
            {
                foreach (string pn in propertyNames)
                {
                    tempEventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(pn));
                }
            }
        }
        #endregion
        /// <summary>
        /// Raised once per _Run, with either the caught exception or the "Complete" marker.
        /// </summary>
        public event ExceptionHappenEventHandler ExceptionHappen;
        void OnExceptionHappen(Exception ex)
        {
            ExceptionHappenEventHandler handler = this.ExceptionHappen;
            if (handler != null)
            {
                handler(this, ex);
            }
        }
    }
}
