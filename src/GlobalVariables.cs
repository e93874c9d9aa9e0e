/*
 * Holds app-wide values in static fields, exposed as public static properties. Each setter stores
 * a value through SetIfChanged and, only when the value actually changed, raises the private
 * PropertyChanged event with the property's name and new value. Callers never see the event
 * directly. They register Action<string, object> callbacks through the subscribe and unsubscribe
 * helpers. ForceNotifyPropertyChanged re-sends a property's current value on demand.
 */
using System;
using System.Reflection;
using System.Data;

namespace GlobalVariablesNamespace
{
    public static class GlobalVariables
    {
        /// <summary>
        /// Same shape as Action&lt;string, object&gt;, so the subscribe helpers can wrap a caller's
        /// callback in this type.
        /// </summary>
        private delegate void PropertyChangedHandler(string propertyName, object propertyValue);
        private static string _varCorreo;
        private static string _varProvincia;
        private static string _varApellido;
        private static bool _varErrorNavegador;
        private static DataTable _varTablaContactos;
        private static string _varRutaCarpetaReportes;
        /// <summary>
        /// Null while no callback is subscribed, which is why every raise uses ?.Invoke.
        /// </summary>
        private static event PropertyChangedHandler PropertyChanged;

        #region Getters and Setters

        public static string varCorreo
        {
            get { return _varCorreo; }
            set {
                // The string passed matches the property name exactly, which keeps it consistent
                // with the reflection lookup in ForceNotifyPropertyChanged.
                if (SetIfChanged(value, ref _varCorreo)) {
                    PropertyChanged?.Invoke("varCorreo", value);
                }
            }
        }

        public static string varProvincia
        {
            get { return _varProvincia; }
            set {
                if (SetIfChanged(value, ref _varProvincia)) {
                    PropertyChanged?.Invoke("varProvincia", value);
                }
            }
        }        
        public static string varApellido
        {
            get { return _varApellido; }
            set {
                if (SetIfChanged(value, ref _varApellido)) {
                    PropertyChanged?.Invoke("varApellido", value);
                }
            }
        }        
        public static bool varErrorNavegador
        {
            get { return _varErrorNavegador; }
            set {
                if (SetIfChanged(value, ref _varErrorNavegador)) {
                    PropertyChanged?.Invoke("varErrorNavegador", value);
                }
            }
        }        
        public static DataTable varTablaContactos
        {
            get { return _varTablaContactos; }
            set {
                if (SetIfChanged(value, ref _varTablaContactos)) {
                    PropertyChanged?.Invoke("varTablaContactos", value);
                }
            }
        }        
        public static string varRutaCarpetaReportes
        {
            get { return _varRutaCarpetaReportes; }
            set {
                if (SetIfChanged(value, ref _varRutaCarpetaReportes)) {
                    PropertyChanged?.Invoke("varRutaCarpetaReportes", value);
                }
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns true only when storedValue was replaced. Null over null is no change. Null over
        /// a value resets it to default(T).
        /// </summary>
        internal static bool SetIfChanged<T>(T value, ref T storedValue)
        {
            if (value == null && storedValue == null)
            {
                return false;
            }

            if (value == null && storedValue != null)
            {
                storedValue = default(T);
                return true;
            }

            // value is non-null here, so calling Equals cannot throw. Strings compare by content:
            // setting "a" when "a" is stored returns false and raises nothing.
            if (!value.Equals(storedValue))
            {
                storedValue = value;
                return true;
            }            return false;
        }

        internal static void SubscribeToPropertyChanged(Action<string, object> callback)
        {
            // The wrapper equals any other made from the same callback, so
            // UnsubscribeFromPropertyChanged can remove it; subscribing twice delivers each notice twice.
            PropertyChanged += new PropertyChangedHandler(callback);
        }

        internal static void UnsubscribeFromPropertyChanged(Action<string, object> callback)
        {
            PropertyChanged -= new PropertyChangedHandler(callback);
        }

        /// <summary>
        /// Raises the event with the current value even if nothing changed. A name with no matching
        /// public static property does nothing.
        /// </summary>
        internal static void ForceNotifyPropertyChanged(string propertyName)
        {
            PropertyInfo prop = typeof(GlobalVariables).GetProperty(propertyName, BindingFlags.Static | BindingFlags.Public);
            if (prop != null)
            {
                PropertyChanged?.Invoke(propertyName, prop.GetValue(null, null));
            }
        }

        #endregion
    }
}
