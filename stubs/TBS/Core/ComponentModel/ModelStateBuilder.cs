// Replacement for the maker's TBS framework: the validation errors collected from a model.
using System.Collections.Generic;
using System.Reflection;
using TBS.ComponentModel.DataAnnotations;

namespace TBS.ComponentModel
{
    public class ModelStateBuilder
    {
        private readonly List<ModelStateError> m_errors = new List<ModelStateError>();

        public IReadOnlyList<ModelStateError> Errors => m_errors;

        public bool IsValid => m_errors.Count == 0;

        public void AddError(object model, string propertyName, string message)
        {
            m_errors.Add(new ModelStateError(model, propertyName, message));
        }

        public static ModelStateBuilder Check(object model)
        {
            if (model is TreeRelationModel treeModel)
                return treeModel.Validate();

            ModelStateBuilder stateBuilder = new ModelStateBuilder();
            stateBuilder.CheckProperties(model);
            return stateBuilder;
        }

        // Applies the [NotNullOrWhiteSpace] attributes of the model's properties.
        internal void CheckProperties(object model)
        {
            foreach (PropertyInfo property in model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                NotNullOrWhiteSpaceAttribute attribute = property.GetCustomAttribute<NotNullOrWhiteSpaceAttribute>(true);
                if (attribute != null && !attribute.IsValid(property.GetValue(model)))
                    AddError(model, property.Name, attribute.ErrorMessage);
            }
        }
    }

    public class ModelStateError
    {
        public object Model { get; }
        public string PropertyName { get; }
        public string Message { get; }

        public ModelStateError(object model, string propertyName, string message)
        {
            Model = model;
            PropertyName = propertyName;
            Message = message;
        }

        public override string ToString()
        {
            return Message;
        }
    }
}
