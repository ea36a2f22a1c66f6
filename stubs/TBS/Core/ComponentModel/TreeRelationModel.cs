// Replacement for the maker's TBS framework: a view model that notifies its changes and knows its parent.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace TBS.ComponentModel
{
    public abstract class TreeRelationModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        internal TreeRelationModel Parent { get; set; }

        public ModelStateBuilder Validate()
        {
            ModelStateBuilder stateBuilder = new ModelStateBuilder();
            CheckModel(stateBuilder);
            return stateBuilder;
        }

        // Checks the validation attributes of the properties, then the children of the child collections.
        protected virtual void CheckModel(ModelStateBuilder stateBuilder)
        {
            stateBuilder.CheckProperties(this);

            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0 || property.PropertyType == typeof(string))
                    continue;
                if (!typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                    continue;

                if (property.GetValue(this) is IEnumerable items)
                {
                    foreach (object item in items)
                    {
                        if (item is TreeRelationModel child && child.Parent == this)
                            child.CheckModel(stateBuilder);
                    }
                }
            }
        }

        protected bool SetValue<T>(string name, ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(name);
            return true;
        }

        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
