using System;
using System.Collections;

namespace JalveVex.Windows.Actions.Internals
{
    public sealed class ActionLinkFactory
	{
        private readonly Hashtable _actionLinkHash = new Hashtable();

        internal ActionLinkFactory()
        {
        }

        /// <summary>
        /// Registers any class <paramref name="actionLinkType"/> as ActionLink for class <paramref name="actorType" /> and its descendants
        /// </summary>
        /// <param name="actorType">Type to return by <see cref="System.Object.GetType()" /> method on the target class</param>
        /// <param name="actionLinkType">Type of ActionLink to be created. This type must descend from <c>ActionLink</c> class, otherwise no link will be created for the target.
        /// The type must have a constructor taking the target and the action.</param>
        public void RegisterActionLink(Type actorType, Type actionLinkType)
        {
            _actionLinkHash[actorType] = actionLinkType;
        }

        /// <summary>
        /// Unregisters ActionLink <paramref name="actionLinkType"/> for <paramref name="actorType" />.
        /// If any <paramref name="actionLinkType"/> links for <paramref name="actorType" /> were not found the method will do nothing silently.
        /// <para>Note: it is not requried to unregister ActionLink for every registered target type</para>
        /// </summary>
        /// <param name="actorType">Type to return by <see cref="System.Object.GetType()" /> method on the target class</param>
        /// <param name="actionLinkType">Type of ActionLink to be removed. This type must descend from <c>ActionLink</c> class.</param>
        public void UnregisterActionLink(Type actorType, Type actionLinkType)
        {
            // Removes only when the stored link type is this exact one, so a later registration
            // for the same actor is left intact.
            if (_actionLinkHash[actorType] == actionLinkType)
                _actionLinkHash.Remove(actorType);
        }

        /// <summary>
        /// Returns <c>true</c> if the <paramref name="target"/> is supported. If <paramref name="target"/> is <c>null</c> the result is always <c>false</c>
        /// </summary>
        public bool IsLinkableTo(object target)
        {
            // Walks from the target's type through its base types, so a registration for Control
            // covers every derived control.
            bool result = false;

            if (target != null)
            {
                Type targetType = target.GetType();
                do
                {
                    result = _actionLinkHash.Contains(targetType);
                    if (result) break;
                    targetType = targetType.BaseType;
                } while (targetType != null);
            }

            return result;
        }

        /// <summary>
        /// Returns null for a null target or action, or when no type in the chain is registered.
        /// The most derived registered type wins: a CheckBox gets CheckBoxActionLink rather than
        /// ButtonBaseActionLink or ControlActionLink.
        /// </summary>
        internal ActionLink CreateActionLink(object target, Action action)
        {
            ActionLink result = null;
            
            if ((target != null) && (action != null))
            {
                Type actionLinkType = null;
                Type targetType = target.GetType();

                do
                {
                    actionLinkType = (Type) _actionLinkHash[targetType];
                    if (actionLinkType != null) break;
                    targetType = targetType.BaseType;
                } while (targetType != null);

                if (actionLinkType != null)
                    result = ActionLink.CreateSpecifiedActionLink(actionLinkType, target, action);
            }           

            return result;
        }
       
	}
}
