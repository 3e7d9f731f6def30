/*
 * Drives a scene light from day lighting to evening and then to night, with the light rain object
 * switched on. Awake finds the Light tagged "Sun" and four child transforms, then applies the day
 * settings at once. InstantEvening starts a fast day-to-evening coroutine and the shader color
 * change together. When that coroutine ends, it starts a slower evening-to-night coroutine. Both
 * coroutines step a progress value on a MovementEffects Timing timer.
 */
using UnityEngine;
using System.Collections.Generic;
using MovementEffects;



public class LightRainWeatherSystem : MonoBehaviour
{
	/// <summary>
	/// Found by tag in Awake; both coroutines write its rotation, color, intensity and shadow
	/// strength.
	/// </summary>
	private Light sun;

	public GameObject lightRain;

	[Header("Overall Settings")]
	public float fastTransistion;


	/// <summary>
	/// Seconds for the night blend: each 0.25 s step adds 0.25/longTransistion, so a value of 60
	/// gives 240 steps.
	/// </summary>
	public float longTransistion;


	public float moonTransistion;

	private Transform daySunPosition;

	private Transform eveningSunPosition;

	private Transform nightSunPosition;

	private Transform moonPosition;


	[Header("Light Rain Weather Settings")]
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
		// Needs an object tagged "Sun" with a Light; without one, FindWithTag returns null and the
		// GetComponent call throws.
		sun = GameObject.FindWithTag("Sun").GetComponent<Light>();

		lightRain.SetActive(true);

		// Each of these children must exist under this object with exactly this name, or the
		// GetComponent call throws.
		daySunPosition = transform.Find("DaySunPosition").GetComponent<Transform>();
		eveningSunPosition = transform.Find("EveningSunPosition").GetComponent<Transform>();
		nightSunPosition = transform.Find("NightSunPosition").GetComponent<Transform>();
		moonPosition = transform.Find("MoonPosition").GetComponent<Transform>();

		sun.transform.rotation = daySunPosition.rotation;
		RenderSettings.ambientLight = dayAmbiantColor;
		sun.color = dayColor;
		sun.intensity = dayColorIntensity;
		sun.shadowStrength = dayShadowStrength;
	}

	public void InstantEvening()
	{
		Timing.RunCoroutine(_FastEvening());

		// RunCoroutine returns at once, so the shader change runs alongside the light blend rather
		// than after it.
		shaderColorChange.ColorChangeFast();
	}

	IEnumerator<float> _FastEvening() // transistion for the sun pos, sun color, sun light strenght and ambiant color from a day to an nice evenning
	{
		float progres = 0f;
		float increment = 0.02f / fastTransistion;

		while (progres < 1f)
		{
			// Rotation and color blend from the light's current value rather than the day value.
			// Each step closes a growing share of the remaining gap, so they reach evening sooner
			// than intensity, shadow and ambient, which blend linearly.
			sun.transform.rotation = Quaternion.Lerp(sun.transform.rotation, eveningSunPosition.rotation, progres);
			sun.color = Color.Lerp(sun.color, eveningColor, progres);
			sun.intensity = Mathf.Lerp(dayColorIntensity, eveningColorIntensity, progres);
			sun.shadowStrength = Mathf.Lerp(dayShadowStrength, eveningShadowStrength, progres);
			RenderSettings.ambientLight = Color.Lerp(dayAmbiantColor, eveningAmbiantColor, progres);
			progres += increment;

			yield return Timing.WaitForSeconds(0.02f);

		}

		// The night blend starts only after the evening loop ends.
		Timing.RunCoroutine(_LongTransistionToNight());

		yield break;


	}

	IEnumerator<float> _LongTransistionToNight()  // same as _FastEvensing but slower and it ends when the night colors are set (goes to night)
	{
		float progres = 0f;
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


		yield break;


	}

}
