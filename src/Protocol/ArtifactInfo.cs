namespace Protocol {
	public class ArtifactInfo {
	}
}
