/*
 * Progress callback with range setup, reset, stepping and status text.
 */
namespace PrideVo.EvmeVio.Vorerkrankungen.Data {
	public interface ICheckStructureProgress {
		
		void SetRange( int min, int max );
		void Reset();
		void SetNext();
		void SetText( string str );
	}
}
