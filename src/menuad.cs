/// <summary>
/// One static counter; being static, it survives scene loads.
/// </summary>
public class menuad {

	public static int cont;
}
