/// <summary>
/// Power-up kinds; there are no named members, so default(PowerUpType), zero, is the only value.
/// </summary>
public enum PowerUpType
{
}
