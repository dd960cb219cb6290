using UnityEngine;

public class ParkourStarGuiController : GameGUIController
{
    /** Percentage label. */
    public UILabel m_percentage;

    /** Number of stars label. */
    public UILabel m_stars;

    public ParticleSystem m_pulseEffect;

    public override void reset()
    {
        base.reset();
        // Reset percentage.
        m_percentage.text = "0.00%";

        // Reset stars.
        m_stars.text = "0";
    }

    /**
     * Method to set the percentage label.
     * 
     * _percentage:
     *      percentage of the level.
     * */
    public void setPercentage(float percentage)
    {
        // Writes the label text; its format differs from the result text.
        m_percentage.text = string.Format("{0:0..00}%", percentage);
    }

    /**
     * Method to notify when a new star is obtained by the player.
     * */
    public void notifyNewStar()
    {
        // Increments the number in the label itself, so the label must hold an integer.
        m_stars.text = string.Empty + (int.Parse(m_stars.text) + 1);
        m_pulseEffect.Play();
    }
}
