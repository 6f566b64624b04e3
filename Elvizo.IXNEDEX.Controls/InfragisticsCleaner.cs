/*
 * Releases references held in Infragistics static state through reflection. For each listed type,
 * StaticPropertyHolder reads a private static delegate field and removes every subscriber from the
 * matching public static event. Then the nested cleaner empties three ListDictionary properties on
 * the internal AccessibleTextManager singleton. Both helpers look up their reflection targets only
 * once: the holders when the array is initialized, and the dictionaries in a static constructor
 * that runs on the first CleanDictionaries call.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinEditors;

namespace Elvizo.IXNEDEX.Controls {
    //
    //	The Infragistics component does not handle memory cleanup very well.  In 
    //	particular, they do not allow memory held by static fields to be freed when 
    //	the last instance of a control of that type is dereferenced.   This clean up 
    //	class must be invoked when the program refreshes the view to clean up memory.  
    //
    internal class InfragisticsCleaner {

        /// <summary>
        /// Each entry names a type, its non-public static backing field, and the public static
        /// event that uses that field.
        /// </summary>
        private static readonly StaticPropertyHolder[] properyHolders = new StaticPropertyHolder[]{				
            new StaticPropertyHolder(typeof (StyleManager),"styleChangedDelegate","StyleChanged"),
            new StaticPropertyHolder(typeof (Office2007ColorTable),"colorSchemeChanged","ColorSchemeChanged"),
            new StaticPropertyHolder(typeof (Office2007ColorSchemeChangedNotifier),"colorSchemeChanged","ColorSchemeChanged"),
            new StaticPropertyHolder(typeof (RoleSelectionUI),"queryComponentRoleDelegate","QueryComponentRole"),
            new StaticPropertyHolder(typeof (XPThemes),"themeChangedDelegate","ThemeChanged")				
        };

        /// <summary>
        /// A holder whose field is null is skipped.
        /// </summary>
        public void Clean() {
            foreach (StaticPropertyHolder holder in properyHolders) {
                holder.ClearEvents();
            }
            AcessibleTextManagerCleaner.CleanDictionaries();
        }

        private class AcessibleTextManagerCleaner {

            private readonly ListDictionary[] dictionaries;

            /// <summary>
            /// If the reflection lookups in the static constructor throw, every later
            /// CleanDictionaries call fails with TypeInitializationException.
            /// </summary>
            private static readonly AcessibleTextManagerCleaner cleaner;

            static AcessibleTextManagerCleaner() {
                string[] dictionaryPropertyNames = new string[]{"SubclassList","ControlList","EditorList"};
                cleaner = new AcessibleTextManagerCleaner(GetAccesibleTextManagerType(),dictionaryPropertyNames);
            }

            public static void CleanDictionaries() {
                foreach (ListDictionary dictionary in cleaner.dictionaries) {
                    dictionary.Clear();
                }
            }

            private AcessibleTextManagerCleaner(Type accessibleTextManagerType,string[] dictionaryPropertyNames) {
                // Instance is a non-public static property, so it is read with a null target. The
                // dictionaries fetched below are kept, and CleanDictionaries clears those same
                // objects on each later call.
                object instance = accessibleTextManagerType.GetProperty("Instance",BindingFlags.Static|BindingFlags.NonPublic).GetValue(null,new object[] { });
                dictionaries = new ListDictionary[dictionaryPropertyNames.Length];
                for (int i = 0; i < dictionaryPropertyNames.Length; i++) {
                    dictionaries[i] = ReflectListDictionary(dictionaryPropertyNames[i],instance,accessibleTextManagerType);
                }
            }

            private static ListDictionary ReflectListDictionary(string propertyName,object instance,Type type) {
                return (ListDictionary)type.GetProperty(propertyName,BindingFlags.NonPublic|BindingFlags.Instance).GetValue(instance,new object[] { });
            }

            /// <summary>
            /// The first type whose name contains the text wins, in GetTypes order. If no type
            /// matches, the result is null and the constructor's GetProperty call throws.
            /// </summary>
            private static Type GetAccesibleTextManagerType() {
                Type[] types = Assembly.GetAssembly(typeof (EditorWithMask)).GetTypes();
                Type accessibleTextManagerType = null;
                foreach (Type type in types) {
                    if (type.Name.IndexOf("AccessibleTextManager") != -1) {
                        accessibleTextManagerType = type;
                        break;
                    }
                }
                return accessibleTextManagerType;
            }
        }

        private class StaticPropertyHolder {
            private readonly EventInfo eventInfo;
            private readonly FieldInfo field;

            public StaticPropertyHolder(Type type,string delegateFieldName,string eventName) {
                field = type.GetField(delegateFieldName,BindingFlags.NonPublic|BindingFlags.Static);
                eventInfo = type.GetEvent(eventName);
            }

            public void ClearEvents() {
                // The field is static, so it is read with a null target; the as-cast yields null
                // when no handlers are attached.
                Delegate del = field.GetValue(null) as Delegate;
                if (del != null) {
                    foreach (Delegate listener in del.GetInvocationList()) {
                        // Each entry of the multicast invocation list is removed one at a time,
                        // and the target is null because the event is static.
                        eventInfo.RemoveEventHandler(null,listener);
                    }
                }
            }
        }
    }//end class
}//end namespace
