using UnityEngine;

//Clase que permite configurar el panel final de resultados dependiendo del GameMode.
public abstract class ResultsViewAdapter : MonoBehaviour
{

    /// <summary>
    /// Called before the panel is shown, with the round's result and the best result read before
    /// this round was saved.
    /// </summary>
    public abstract void configureView(DataItem result, DataItem bestResult);

    /// <summary>
    /// Notifica cuando se va a mostrar el panel de resultados, se escribe el codigo necesario para esto al momento de la animación.
    /// Ej: Sonido de record.
    /// </summary>
    public abstract void notifyShowed();

    /// <summary>
    /// Notifica cuando se acaba de esconder el panel de resultados, se escribe el codigo necesario para esto al momento de la animación.
    /// </summary>
    public abstract void notifyHidden();
}
