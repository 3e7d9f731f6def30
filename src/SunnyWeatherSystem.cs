using UnityEngine;
using System.Collections.Generic;
using MovementEffects;


public class SunnyWeatherSystem : MonoBehaviour
{
	private Light sun;



	[Header("Overall Settings")]
	public float fastTransistion;


	public float longTransistion;


	public float moonTransistion;

	private Transform daySunPosition;

	private Transform eveningSunPosition;

	private Transform nightSunPosition;

	private Transform moonPosition;




	[Header("Sunny Weather Settings")]

	public Color dayColor;

	public Color dayAmbiantColor;

	[Range(0.0f, 1.0f)]
	public float dayColorIntensity;

	[Range(0.0f, 1f)]
	public float dayShadowStrength;

	[Space(10)]

	public Color eveningColor;

	public Color eveningAmbiantColor;

	[Range(0.0f, 1.0f)]
	public float eveningColorIntensity;

	[Range(0.0f, 1.0f)]
	public float eveningShadowStrength;

	[Space(10)]

	public Color nightColor;

	public Color nightAmbiantColor;

	[Range(0.0f, 1.0f)]
	public float nightColorIntensity;

	[Range(0.0f, 1.0f)]
	public float nightShadowStrength;


	[Space(10)]

	public Color moonColor;

	public Color moonAmbiantColor;

	[Range(0.0f, 1.0f)]
	public float moonColorIntensity;

	[Range(0.0f, 1.0f)]
	public float moonShadowStrength;

	[Space(10)]

	public ShaderColorChange shaderColorChange;

	void Awake()
	{
		// Needs an active object tagged Sun with a Light, plus the four named children below. A
		// null from either lookup throws here.
		sun = GameObject.FindWithTag("Sun").GetComponent<Light>();

		daySunPosition = transform.Find("DaySunPosition").GetComponent<Transform>();
		eveningSunPosition = transform.Find("EveningSunPosition").GetComponent<Transform>();
		nightSunPosition = transform.Find("NightSunPosition").GetComponent<Transform>();
		moonPosition = transform.Find("MoonPosition").GetComponent<Transform>();


		// The day state must be set here, because _FastEvening interpolates intensity, shadows and
		// ambient from the day fields, not from the light.
		sun.transform.rotation = daySunPosition.rotation;
		RenderSettings.ambientLight = dayAmbiantColor;
		sun.color = dayColor;
		sun.intensity = dayColorIntensity;
		sun.shadowStrength = dayShadowStrength;
	}

	/// <summary>
	/// A second call runs a second chain alongside the first, and both write the same light.
	/// </summary>
	public void InstantEvening()
	{
		Timing.RunCoroutine(_FastEvening());

		shaderColorChange.ColorChangeFast();
	}

	IEnumerator<float> _FastEvening() // transistion for the sun pos, sun color, sun light strenght and ambiant color from a day to an nice evenning
	{
		float progres = 0f;
		// 0.02 s steps, so about fastTransistion seconds. Zero gives an infinite increment and one
		// step at progres 0. A negative value never ends the loop.
		float increment = 0.02f / fastTransistion;

		while (progres < 1f)
		{
			sun.transform.rotation = Quaternion.Lerp(sun.transform.rotation, eveningSunPosition.rotation, progres);
			sun.color = Color.Lerp(sun.color, eveningColor, progres);
			sun.intensity = Mathf.Lerp(dayColorIntensity, eveningColorIntensity, progres);
			sun.shadowStrength = Mathf.Lerp(dayShadowStrength, eveningShadowStrength, progres);
			RenderSettings.ambientLight = Color.Lerp(dayAmbiantColor, eveningAmbiantColor, progres);
			progres += increment;

			yield return Timing.WaitForSeconds(0.02f);

		}

		Timing.RunCoroutine(_LongTransistionToNight());

		yield break;


	}

	IEnumerator<float> _LongTransistionToNight()  // same as _FastEvensing but slower and it ends when the night colors are set (goes to night)
	{
		float progres = 0f;
		// 0.25 s steps, so about longTransistion seconds: 60 gives 240 steps.
		float increment = 0.25f / longTransistion;


		while (progres < 1f)
		{
			sun.transform.rotation = Quaternion.Lerp(eveningSunPosition.rotation, nightSunPosition.rotation, progres);
			sun.color = Color.Lerp(eveningColor, nightColor, progres);
			sun.intensity = Mathf.Lerp(eveningColorIntensity, nightColorIntensity, progres);
			sun.shadowStrength = Mathf.Lerp(eveningShadowStrength, nightShadowStrength, progres);
			RenderSettings.ambientLight = Color.Lerp(eveningAmbiantColor, nightAmbiantColor, progres);
			progres += increment;

			yield return Timing.WaitForSeconds(0.25f);

		}

		// The chain goes evening, night, shadow fade, then moon. Each stage starts only after the
		// previous loop ends.
		Timing.RunCoroutine(_BetweenNightAndMoon());

		yield break;


	}

	IEnumerator<float> _BetweenNightAndMoon() // turns of the sun shadow strength so the moon shadow light looks better. The sun is still in the Night rotation position, but when it comes to _TransistionToMoon it has 0 shadow strength so it looks like it turned off 
	{
		float progres = 0f;
		// Fixed rate independent of moonTransistion. About 250 steps of 0.02 s, so roughly 5
		// seconds.
		float increment = 0.02f / 5f;

		while (progres < 1f)
		{
			sun.shadowStrength = Mathf.Lerp(nightShadowStrength, 0, progres);
			progres += increment;

			yield return Timing.WaitForSeconds(0.02f);

		}

		Timing.RunCoroutine(_TransistionToMoon());

		yield break;


	}

	IEnumerator<float> _TransistionToMoon() // Moves the sun (is actualy the moon component) to the moon pos and sets moon color, ambiant color, light intensity and strenght
	{
		float progres = 0f;
		// 0.1 s steps, so about moonTransistion seconds: 10 gives 100 steps.
		float increment = 0.1f / moonTransistion;

		// The rotation jump happens while shadow strength is near 0, so no shadows visibly swing.
		// Keep this after _BetweenNightAndMoon.
		sun.transform.rotation = moonPosition.rotation;
		
		while (progres < 1f)
		{
			sun.color = Color.Lerp(nightColor, moonColor, progres);
			sun.intensity = Mathf.Lerp(nightColorIntensity, moonColorIntensity, progres);
			// Starts from 0 to match where _BetweenNightAndMoon left the shadows.
			sun.shadowStrength = Mathf.Lerp(0, moonShadowStrength, progres);
			RenderSettings.ambientLight = Color.Lerp(nightAmbiantColor, moonAmbiantColor, progres);
			progres += increment;

			yield return Timing.WaitForSeconds(0.1f);

		}


		yield break;


	}
}
