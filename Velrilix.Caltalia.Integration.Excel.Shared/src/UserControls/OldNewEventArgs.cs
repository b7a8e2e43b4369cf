/*
 * Event data that carries the value before and after a change, typed by the generic parameter.
 */
using System;

namespace Velrilix.Caltalia.Integration.Excel.Shared.UserControls
{
    public class OldNewEventArgs<T> : EventArgs
    {
        private T m_oldValue;
        private T m_newValue;

        public OldNewEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue
        {
            get { return m_oldValue; }
            // The setters are protected, so only the constructor or a subclass can change the pair
            // after creation.
            protected set { m_oldValue = value; }
        }

        public T NewValue
        {
            get { return m_newValue; }
            protected set { m_newValue = value; }
        }
    }
}
