public interface ISoundManager
{
	void StopAll();

	void SetMusicVolume(float vol);

	float GetMusicVolume();

	void PlayMusic(string musicName);
}
