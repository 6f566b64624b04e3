/*
 * Stores a handler as a weak reference to its target plus its MethodInfo, so a subscription does
 * not keep the subscriber object alive. Static handlers have no weak reference and always count as
 * alive. The names and the hash code are fixed at construction. Equality compares the current
 * targets, the method and both names, and DoInvoke calls the method by reflection on whatever
 * target is still reachable.
 */
using System;
using System.Reflection;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public class WeakEventFiredHandler
    {
        // weak reference to the target object
        private readonly WeakReference weakTarget;
        private readonly MethodInfo method;
        private readonly int hashCode;

        /// <summary>
        /// Gets a WeakEventFiredHandler instance from specified EventFiredHandler instance
        /// </summary>
        public WeakEventFiredHandler ( EventFiredHandler eventFiredHandler ) 
        {
            // A null Target means a static method; weakTarget then stays null, which
            // IsStaticTarget relies on.
            if ( eventFiredHandler.Target != null ) 
            {
                // TargetName is captured now so logs can still name the target after it has been
                // collected.
                TargetName = eventFiredHandler.Target.ToString();
                weakTarget = new WeakReference( eventFiredHandler.Target );
            } 
            else 
            {
                TargetName = "{Static}";
            }
            MethodName = eventFiredHandler.Method.Name;
            method = eventFiredHandler.Method;
            // Must run last because the hash reads TargetName and MethodName, which are only set
            // above.
            hashCode = GetImmutablesHashCode();
        }

        public bool IsAlive
        {
            get
            {
                // Static handlers never die; an instance handler dies once its target has been
                // collected.
                return IsStaticTarget || weakTarget.IsAlive;
            }
        }

        public string TargetName { get; private set; }

        public string MethodName { get; private set; }

        public void DoInvoke( IApplicationEvent applicationEvent ) 
        {
            // The target is read once into a local, so the strong reference keeps it alive through
            // the call; null is passed for static methods.
            object target = weakTarget == null ? null : weakTarget.Target;
            if ( method != null ) 
            {
                method.Invoke( target, new object[] { applicationEvent } );
            }
        }

        // implicit conversion to get an EventFiredHandler back
        public static implicit operator EventFiredHandler ( WeakEventFiredHandler wd ) 
        {
            // The delegate is bound to this wrapper's DoInvoke, so it holds the wrapper strongly
            // but the subscriber only weakly.
            return (EventFiredHandler) Delegate.CreateDelegate( typeof ( EventFiredHandler ), wd, "DoInvoke" );
        }

        public override bool Equals( object obj ) 
        {
            if ( obj == null ) 
            {
                return false;
            }
            if ( ReferenceEquals( this, obj ) ) 
            {
                return true;
            }
            // An exact type check, so a subclass instance never compares equal to this class.
            if ( obj.GetType() != typeof ( WeakEventFiredHandler ) ) 
            {
                return false;
            }
            return Equals( (WeakEventFiredHandler) obj );
        }
 
        public bool Equals( WeakEventFiredHandler other ) 
        {
            if ( other == null ) 
            {
                return false;
            }
            if ( ReferenceEquals( this, other ) ) 
            {
                return true;
            }
            // Two instance wrappers whose targets were both collected match on the target part,
            // because both Targets read as null, leaving method and names to decide.
            return ( ( IsStaticTarget && other.IsStaticTarget ) 
                    || ( !IsStaticTarget && !other.IsStaticTarget && Equals( other.weakTarget.Target, weakTarget.Target ) ) ) 
                && Equals( other.method, method ) 
                && Equals( other.TargetName, TargetName ) 
                && Equals( other.MethodName, MethodName );
        }

        public override int GetHashCode() 
        {
            return hashCode;
        }

        private bool IsStaticTarget
        {
            get
            {
                return weakTarget == null;
            }
        }

        private int GetImmutablesHashCode() 
        {
            unchecked 
            {
                // Worked example: a target hash of 1 and a method hash of 2 give (1*397)^2 = 399
                // before the names are mixed in; a static target starts from 0. The value is
                // cached, so a later collection of the target does not change it.
                int result = ( weakTarget == null || weakTarget.Target == null )? 0 : weakTarget.Target.GetHashCode();
                result = ( result * 397 ) ^ ( method != null ? method.GetHashCode() : 0 );
                result = ( result * 397 ) ^ ( TargetName != null ? TargetName.GetHashCode() : 0 );
                result = ( result * 397 ) ^ ( MethodName != null ? MethodName.GetHashCode() : 0 );
                return result;
            }
        }
    }
}
