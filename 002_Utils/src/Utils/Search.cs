using UnityEngine;
using System;

namespace Utils
{
    /// <summary>
    /// Este componente recorre las jerarquias encontrando componentes dado un tipo y ejecuta la acción seleccionada
    /// </summary>
    public class Search
    {
        public Search()
        {
        }

        /// <summary>
        /// Buscar todos los componente de tipos T en las jerarquias y ejecuta una acción
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="root">Raíz por donde se quiere comenzar a buscar</param>
        /// <param name="foundAction">Acción a realizar</param>
        /// <param name="hyerarchy">¿Buscar o no en las jerarquias?</param>
        public static void ComponentAndDoAction<T>(Transform root, System.Action<T> foundAction, bool hyerarchy = true) where T : MonoBehaviour
        {
            foreach (Transform item in root)
            {
                if (item.GetComponent<T>() != null)
                {
                    foundAction(item.GetComponent<T>());
                }

                if (hyerarchy)
                {
                    ComponentAndDoAction(item, foundAction, hyerarchy);
                }
            }
        }

    }
}
