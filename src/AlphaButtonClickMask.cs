/*
 * Lets a UI Image ignore clicks on its transparent parts. Start caches the Image and checks that
 * its sprite texture can be read, logging an error if not. For each UI raycast hit,
 * IsRaycastLocationValid maps the screen point into the sprite's texture and accepts the hit only
 * where the pixel's alpha is above 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlphaButtonClickMask : MonoBehaviour , ICanvasRaycastFilter{ 
	
	protected Image _image;


	public void Start(){
		_image = GetComponent<Image>();
		Texture2D readableImage = _image.sprite.texture;

		bool unreadable = false;
		
		if(readableImage != null){
			try{
				readableImage.GetPixels32();
			}catch(UnityException e){
				Debug.LogError(e.Message);
				unreadable = true;
			}
		}else{
			unreadable = true;
		}

		if(unreadable){
			Debug.LogError("This script need an Image with a readbale Texture2D to work.");
		}

	}


	public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera){

		Vector2 localPositionPixel;
		RectTransformUtility.ScreenPointToLocalPointInRectangle (_image.rectTransform, sp, eventCamera, out localPositionPixel);

		// The local point is measured from the pivot, so adding the pivot gives a 0-to-1 fraction
		// of the rect; for example, pivot 0.5 and x = -50 in a 200-wide rect gives 0.25.
		Vector2 percentagePosition = _image.rectTransform.pivot;
		percentagePosition.x += (localPositionPixel.x / _image.rectTransform.rect.width);
		percentagePosition.y += (localPositionPixel.y / _image.rectTransform.rect.height);

		Vector2 uvPositionPixel = new Vector2 (
			_image.sprite.rect.x + percentagePosition.x * _image.sprite.rect.width,
			_image.sprite.rect.y + percentagePosition.y * _image.sprite.rect.height
			);

		Vector2 uvPosition = uvPositionPixel;
		uvPosition.x /= _image.sprite.texture.width;
		uvPosition.y /= _image.sprite.texture.height;

		Color pixelColor = _image.sprite.texture.GetPixelBilinear (uvPosition.x, uvPosition.y);

		return (pixelColor.a > 0.1f);

	}

}
